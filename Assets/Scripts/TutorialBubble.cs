/*
 * Shows tutorial text picked by platform, pops the bubble open with a punch scale, and in Update
 * shrinks it once Time.time is no longer within 0.5 of the popup time, unless the objective
 * display event has fired. HideBubble scales to the open size before calling PopupBubble. The
 * popup time is static, so every bubble shares the last popup.
 */
using UnityEngine;

public class TutorialBubble : MonoBehaviour 
{
	public TextMesh bubbleText;
	public string tutString;
    public string tutStringiOS;
    public string tutStringBM;
	
	public bool bubblePopped = true;
	public bool autoPopBubble = false;
	
	private bool powerupEvent = false;
	
	private static float timeOfBubblePopup = 0;
	
	void Awake()
	{
        // The handler is not attached in tutorial level 1 or in lobby-only mode, so there
        // powerupEvent stays false and the bubble keeps closing itself.
        if( Level.CurrentLevel().gameMode != GameMode.TutorialLevel_1 && !EventsAndDelegates.singleton.levelLobbyOnlyMode )
		{
			EventsAndDelegates.DisplayObjectiveEvent += PowerupEventHandler;
		}
		
		// Starts at the same size that HideBubble scales to before PopupBubble runs.
		transform.localScale = new Vector3 (1.5f, 0.3f, 1);
		ApplyText();
	}
	
	void PowerupEventHandler()
	{
		powerupEvent = true;
	}
	
	void OnDestroy()
	{
		// Runs even when Awake did not subscribe; removing a handler that is not attached leaves
		// the event unchanged.
		EventsAndDelegates.DisplayObjectiveEvent -= PowerupEventHandler;
	}
	
	void ApplyText()
	{
		// Mobile, or the editor override set to iPhone3, gets the iOS string; every other case
		// gets tutString.
		if( Application.isMobilePlatform || 
				(!Application.isMobilePlatform && PlayerPrefs.GetInt(PrefKeys.editorPlatformOverride) == (int)InputEmulator.OverrideTouchType.iPhone3) )
		{
			// The bunny-mode text is used only when it is set; otherwise the iOS text is passed
			// through GLocale.
			if( OptionsBase.Flags.BunnyMode && !string.IsNullOrEmpty(tutStringBM) )
            {
                bubbleText.text = tutStringBM;
            }
            else
            {
                bubbleText.text = String.GLocale.GetText(tutStringiOS);
            }
		}
		else
		{
			bubbleText.text = String.GLocale.GetText(tutString);
		}
	}
	
	void HideBubble()
	{
		if( !bubblePopped )
		{
			iTween.ScaleTo(gameObject, iTween.Hash ("scale", new Vector3 (1.5f, 0.3f, 1), "time", 0.5f, "oncomplete", "PopupBubble", "oncompletetarget", gameObject));
		}
	}
	
	public void PopupBubble()
	{
		// Recording the time here restarts the delay that Update measures before it closes the
		// bubble.
		timeOfBubblePopup = Time.time;
		bubblePopped = false;
		iTween.PunchScale(gameObject, new Vector3 (1.4f, 0.3f, 1.0f), 1.0f);
	}
	
	void Update () 
	{
		// Overwrites the inspector value every frame; after the objective display the bubble no
		// longer closes itself.
		autoPopBubble = !powerupEvent;
		if( autoPopBubble && !bubblePopped && !Length.AreNumbersWithin (Time.time, timeOfBubblePopup, 0.5f) )
		{
			CloseBubble();
		}
	}
	
	public void CloseBubble()
	{
		iTween.ScaleTo(gameObject, iTween.Hash ("scale", new Vector3 (0.01f, 0.01f, 1), "time", 0.5f));
	}
}
