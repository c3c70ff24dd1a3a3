using UnityEngine;

public class ScoreBoard : MonoBehaviour
{
	public static ScoreBoard singleton;
	// Set while a tutorial prompt holds the score time.
	public bool pauseTime;

	void Awake()
	{
		singleton = this;
	}
}
