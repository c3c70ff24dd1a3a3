using UnityEngine;

// Game-wide events of the tutorial and the UI.
public class EventsAndDelegates : MonoBehaviour
{
	public static EventsAndDelegates singleton;
	public bool levelLobbyOnlyMode;

	public delegate void DisplayObjectiveHandler();
	public static event DisplayObjectiveHandler DisplayObjectiveEvent;
	// GameController's GameEndEvent under another name: GameController.EndGame raises both.
	public static event GameController.GameEndHandler EndGameEvent;

	void Awake()
	{
		singleton = this;
	}

	public static void RaiseDisplayObjective()
	{
		if(DisplayObjectiveEvent != null)
			DisplayObjectiveEvent();
	}

	public static void RaiseEndGame()
	{
		if(EndGameEvent != null)
			EndGameEvent();
	}
}
