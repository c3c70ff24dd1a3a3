/*
 * Destroys myBubble one second after the objective display event, except in tutorial level 1 and
 * lobby-only mode, where it never subscribes.
 */
using UnityEngine;

public class TutorialSingleBubble : MonoBehaviour 
{
	public GameObject myBubble;
	public TutorialBubble parentBubble;
	// Use this for initialization
	void Awake () 
	{
        if( Level.CurrentLevel().gameMode != GameMode.TutorialLevel_1 && !EventsAndDelegates.singleton.levelLobbyOnlyMode )
		{
			EventsAndDelegates.DisplayObjectiveEvent += CloseBubble;
		}
	}
	
	void OnDestroy()
	{
		EventsAndDelegates.DisplayObjectiveEvent -= CloseBubble;
	}
	
	void CloseBubble()
	{
		Destroy(myBubble, 1f);
	}
}
