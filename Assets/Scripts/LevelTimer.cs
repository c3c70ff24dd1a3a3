using UnityEngine;

// Counts the level's seconds while running.
public class LevelTimer : MonoBehaviour
{
	public bool running;
	public float seconds;

	void Update()
	{
		if(running)
			seconds += Time.deltaTime;
	}
}
