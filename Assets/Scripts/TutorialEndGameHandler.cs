/*
 * At game end, marks the tutorial completed and shows objectives, when tutorial level 1 ends at
 * sub-index 2 with a TrafficCone present, or when the tutorial was already done and the level has
 * a doorway.
 */
using UnityEngine;

public class TutorialEndGameHandler : MonoBehaviour 
{
	[HideInInspector]
	public bool tutorialCompletedAtStart = false;
	
	void Awake()
	{
		// Subscribed in Awake and removed in OnDestroy, so a destroyed handler is not called.
		EventsAndDelegates.EndGameEvent += EndGameHandler;
	}
	
	// Use this for initialization
	void Start () 
	{
		if( PlayerPrefs.GetInt(PrefKeys.tutorialCompleted, 0) == 1 )
		{
			// Checked once at Start, so doorways added later do not set the flag.
			if( GameObject.FindGameObjectsWithTag(GameTags.doorway).Length > 0 )
			{
				tutorialCompletedAtStart = true;
			}
		}
	}
	
	void EndGameHandler()
	{
		if( (Level.CurrentLevel().gameMode == GameMode.TutorialLevel_1 && Level.CurrentLevel().levelSubIndex == 2 && TrafficCone.singleton) || tutorialCompletedAtStart )
		{
			// Writes and saves only when the value is not already 1, so repeated endings skip the
			// disk write.
			if( PlayerPrefs.GetInt(PrefKeys.tutorialCompleted, 0) != 1 )
			{
				PlayerPrefs.SetInt(PrefKeys.tutorialCompleted, 1);
				PlayerPrefs.Save();
			}
			
			if( !Level.CurrentLevel().levelEditorReplay && !Level.CurrentLevel().noObjectives )
			{
				UI.instance.DisplayObjectives();
			}
		}
	}
	
	void OnDestroy()
	{
		EventsAndDelegates.EndGameEvent -= EndGameHandler;
	}
}
