using System.Collections;
using Snuggle;
using UnityEngine;

public class News : MonoBehaviour
{
	//this is the entire banner plane object, not just the model of the banner
	public GameObject bannerPlane;
	//this is the collection of both the news header and the news body
	//instantiated into bannerPlane
	private GameObject bannerParent;
		
	public TextMesh headerText;
	public TextMesh bodyText;	
	
	public float upPosition;
	public float upPositioniPadStandalone;
	public float upPositioniPhone5;
	
	private float downPosition;
	
	private string fetchUrl;
	private string fetchUrlPng;
	private string fetchUrlTxt;
	
	public Renderer newItemNotification;
	
	private string urlText;
	
	private bool bannerPopped = false;
	
	//the banner text
	private WWW www;
	//the banner picture
	private WWW bannerwww;

	private void Awake()
	{
    }

    /// <summary>
    /// Runs as a coroutine but currently finishes in the first frame after DeterminePlatform.
    /// </summary>
    private IEnumerator Start ()
    {
		DeterminePlatform();
		yield break;
	}
	
	private void DeterminePlatform()
	{	
    }
	
	private void DisplayNewsText(string newsText)
	{	
	}

	public void BannerClick()
	{
	}

	public void ToggleBanner()
	{
    }

    public void MoveBanner(bool up)
	{
	}
}
