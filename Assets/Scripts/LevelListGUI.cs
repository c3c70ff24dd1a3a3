using UnityEngine;
using System.Collections.Generic;

public class LevelListGUI : LevelList
{
	public GUISkin optionsSkin;
	public LevelListGUISettings[] settings;
	private LevelListGUISettings mySettings;
	
	public Texture2D bucketBackgroundTexture;
	public Texture2D levelSeparatorTexture;
	public Texture2D lockTexture;
	public Texture2D[] medalTextures;
	
	private bool smallerSize = false;
	
	[System.Serializable]
	public class LevelListGUISettings
	{
		public Platform platform;
		
		//the normal level listing (non-selected item)
		public GUIStyle levelStyle;
		//the current selected level style
		public GUIStyle selectedLevelStyle;
		//the bucket listing
		public GUIStyle bucketStyle;
		
		//these are the size of the work area on Unity Remote screen
		public Rect windowRect;
		public Rect smallerWindowRect;

		//this one actually moves as it scrolls and is what is used to
		//calculate the visible area of the level headings
		[HideInInspector]
		public Rect workingWindowRect;
		
		//how quickly the list should scroll when you select a new level in non-touch platforms
		public float scrollDemonstrationVelocity;
	}
	
	private void Awake()
	{	
		
    }
	
    private void Start()
    {	
    }
	
    private void Update()
	{
		
    }
 
    void OnGUI()
    {
	}
	
	/// <summary>
	/// Draws the last medal near the right edge of the button and a lock at its left edge; nothing
	/// is drawn while the list is hidden or a level is running.
	/// </summary>
	private void DrawLastAchievedMedal(LevelObject levelObj, Rect buttonRect)
	{
		if(!isShown ) return;
		
		if(guiCtrl.State == GUIController.MenuState.LevelRunning) return;
		
		//show medal icons
		Medals lastMedal = MedalManager.singleton.GetMedal(levelObj.name);
		// Medals.None is skipped, and the remaining values map down by one, so the first medal
		// after None uses medalTextures[0]. The array must have one texture per non-None medal.
		if(lastMedal != Medals.None)
		{	
			// The 24x24 icon is centred vertically: for a 50-high button at y=100 it sits at
			// y=100+25-12=113, and 40 px in from the right edge.
			GUI.DrawTexture(new Rect(buttonRect.x + buttonRect.width - 40.0f, buttonRect.y + buttonRect.height*.5f - 12.0f, 24.0f, 24.0f), medalTextures[ (int)lastMedal - 1 ]);
		}
		
		//show lock if its a donate level
		if(MedalManager.singleton.IsLevelDonateAndLocked(levelObj.name))
		{
			// The lock is drawn 20 px below the top-left of the button, whether or not a medal was
			// drawn.
			GUI.DrawTexture(new Rect(buttonRect.x,buttonRect.y + 20.0f, 24.0f, 24.0f), lockTexture);
		}
	}
	
	public override void ScrollToLevel(int bucketIdx, int levelIdx, bool selectLevel, bool playAudio)
	{
	}
	
	public override void ScrollToMoreLevels ()
	{	
	}
	
	public override void SetBuckets(List<Bucket> _buckets, bool smaller)
	{	
	}
	
	public override void SnuggleChangeLevelNames ()
	{
	}
	
	public override void ActivateInput()
	{
		
	}
	
	public override void RefreshLastMedalAchieved (int selectedBucketIdx, int selectedLevelIdx)
	{
	}
	
	public override void ShowGUI()
	{
	}
	
}
