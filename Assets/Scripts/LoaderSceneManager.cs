using System;
using UnityEngine;

public class LoaderSceneManager : MonoBehaviour
{
	/// <summary>
	/// The public event forwards to a private delegate, so only this class can raise it.
	/// </summary>
	public event Action LoadingMainMenuEvent
	{
		add
		{
			loadingMainMenuEvent += value;
		}
		remove
		{
			loadingMainMenuEvent -= value;
		}
	}
	
	/// <summary>
	/// Launch count limit compared against numTimesLaunched.
	/// </summary>
	private const int limitedNumLaunches = 25;
	public ParticleEmitter emitter;
	
	//this is how many times the user has launched the game
	private int numTimesLaunched;
	
	private Action loadingMainMenuEvent;
	
	private void Awake()
	{
	}
	
	private void Update()
	{
	}
	
	private void LoadMainMenu()
	{
	}
}
