/*
 * DisplayObjectives raises EventsAndDelegates' DisplayObjective event; Awake sets the static
 * instance.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
	public static UI instance;

	void Awake()
	{
		instance = this;
	}

	public void DisplayObjectives()
	{
		EventsAndDelegates.RaiseDisplayObjective();
	}
}
