using StoreKit;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseManager:MonoBehaviour
{
	/// <summary>
	/// Only one instance is kept; purchase state below is per process.
	/// </summary>
	private static PurchaseManager singleton = null;
	
	//whether a purchase is currently being made
	private bool purchaseIsBeingMade = false;
	//the product identifier of the purchase currently being made
	private string purchaseProductIdentifier;
	//the quantity this purchase currently being made should have
	private int purchaseQuantity = -1;
	
	//have we started updating the product list
	private bool productListIsBeingUpdated = false;
	
	//have we started restoring transations
	private bool transactionsAreBeingRestored = false;
	
	//a hook for anyone who works with this class to specify a continuation action
	//to do after a purchase
	private Action actionToContinue;
	
	//this is for ios store kit to fill up the second level list
	public string ProductIdentifiersList
	{
		// Assigning the list immediately requests an updated product list.
		set { productIdentifiersList = value; UpdateProductList();}
	}
	private string productIdentifiersList;

	private void Awake()
	{	
	}

	private void OnEnable()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	//this method contiunes the purchase if nyone is trying to
	//purchase a product right now
	private void TryContinuePurchase()
	{
	}
	
	//this method tries to purchase a product and sets the product identifier
	//into a variable while the product list is being updated
	//or any other purchase is being made
	public void TryPurchaseProduct(string productIdentifier, int quantity)
	{
    }
	
	//this updates the product list to buy items and displays them
	//in the in-app purchases list
	private void UpdateProductList()
	{	
    }
	
	//this method updates the product list only if its not being updated right now
	public void UpdateProductListIfNecessary()
	{
	}

	//this method tries to restore transations if not already being restored
	public void TryRestoreTransactions()
	{
	}
	
	private void PurchaseSucceeded(StoreKitTransaction purchase)
	{
	}
	
	private void PurchaseCancelled(string error)
	{
	}
	
	private void PurchaseFailed(string error)
	{
	}
	
	private void ProductListRequestSucceeded(List<StoreKitProduct> products)
	{
	}
	
	private void ProductListRequestFailed(string error)
	{	
	}
		
	/// <summary>
	/// Restore results are accepted without further action.
	/// </summary>
	private void RestoreTransactionsSucceeded() {}

	private void RestoreTransactionsFailed(string error) {}
}
