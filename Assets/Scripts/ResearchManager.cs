using UnityEngine;

public class ResearchManager : MonoBehaviour 
{
	/// <summary>
	/// Placeholder keys; the HD variants are separate settings for the HD build.
	/// </summary>
	private const string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";
	private const string FLURRY_API_KEY_HD = "YOUR_FLURRY_API_KEY_HD";
	
	private const string CHARTBOOST_ID = "YOUR_CHARTBOOST_APP_ID";
	private const string CHARTBOOST_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	private const string CHARTBOOST_ID_HD = "YOUR_CHARTBOOST_APP_ID_HD";
	private const string CHARTBOOST_SIGNATURE_HD = "YOUR_CHARTBOOST_APP_SIGNATURE_HD";
		
	//instance
	private static ResearchManager instance = null;
	
	private bool flurryInit = false;
	private bool chartBoostInit = false;
	
	//internal var for LogEvent, which takes input as parameter instead one above
	private string eventName;
	
	private void Awake()
	{
    }
	
	// Use this for initialization
	private void Start ()
	{
	}
	
	//developer tracking of which levels are being played
	public void PlayLevel(string levelName)
	{
		// The event name is the level name with "Played" appended, e.g. "Level1Played".
		LogEvent(levelName + "Played");
	}
	
	public void OpenStore()
	{
		LogEvent("OpenStore");
	}
	
	public void OpenLevelEditorTab()
	{
		LogEvent("OpenLevelCreatorTab");
	}
	
	public void OpenCommunityLevelsTab()
	{
		LogEvent("OpenClubhouseTab");
	}
	
	public void StoreItemBuy(DLCItem item)
	{
		// Event name is the item name followed by "Bought".
		LogEvent(item.name + "Bought");
	}
	
	private void LogEvent(string eventName)
	{
	}
}
