/*
 * Component with inspector fields for an optional wait before scaling and a set of game objects to
 * activate.
 */
using Snuggle;
using UnityEngine;

public class ScaleAllGUIElements : MonoBehaviour
{
	public bool waitBeforeScale = false;
	public float waitTime = 0;
	
	public GameObject[] itemsToActivate;
	
	private void Awake()
	{
	}
	
	private void EnableCertainDeactivatedObjects(bool enable)
	{
	}
	
	private void ScaleGUIElements ()
	{
	}
}
