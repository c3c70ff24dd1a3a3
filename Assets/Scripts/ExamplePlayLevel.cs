using UnityEngine;
using System.Collections;

// Plays one level briefly.
public class ExamplePlayLevel
{
	public string levelFileName;
	public float playForThisLong;

	// Builds the level, runs it for playForThisLong seconds, removes it and calls onDone; a level
	// built here cannot fail to load, so onFail is not called.
	public IEnumerator Run(System.Action onDone, System.Action onFail)
	{
		Level previous = Level.CurrentLevel();
		GameObject levelObject = new GameObject(levelFileName);
		levelObject.AddComponent<Level>().gameRunning = true;
		yield return new WaitForSeconds(playForThisLong);
		Object.Destroy(levelObject);
		GameController.level = previous;
		onDone();
	}
}
