using UnityEngine;

/// <summary>
/// Handles streaming of the site to load first few levels in the game.
/// </summary>
public class WebPlayerStreamingManager : MonoBehaviour
{
	/// <summary>
	/// Private text held between frames, so OnGUI can draw what Update last stored.
	/// </summary>
	private string streamingStatus;
	
	private void Update ()
	{
	}
	
	private void OnGUI ()
	{
	}
}
