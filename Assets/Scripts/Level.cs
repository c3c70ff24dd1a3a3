using UnityEngine;

// The level being played; its Awake makes it the current level.
public class Level : MonoBehaviour
{
	public bool levelModeOn;
	public int babiesPerLevel;
	public Vector3 baby_start_position;
	public Vector3 flag_root_position;
	public float h_trigger;
	public int levelnum;
	public bool caughtImmigrantDiedInCrash;
	public GameMode gameMode;
	public int levelSubIndex;
	public bool levelEditorReplay;
	public bool noObjectives;
	public bool gameRunning;
	public bool doingRoutine;
	// Made by getTraverser.
	public Traverser traverser;

	// A flag hit must be above this height to set off fireworks.
	public static int min_flag_height;
	public static bool shouldBorderTriggersFireForLevelEditor = true;
	public static bool shouldImmigrantScreamFireForLevelEditor = true;

	public class Traverser
	{
		public int width;
	}

	void Awake()
	{
		GameController.level = this;
	}

	public static Level CurrentLevel()
	{
		return GameController.level;
	}

	// Measures the level's width: from the left edge to the right edge of its ground.
	public void getTraverser()
	{
		float minX = float.MaxValue;
		float maxX = float.MinValue;
		foreach(GameObject ground in GameObject.FindGameObjectsWithTag(Tags.groundTag))
		{
			Bounds bounds = ground.renderer.bounds;
			minX = Mathf.Min(minX, bounds.min.x);
			maxX = Mathf.Max(maxX, bounds.max.x);
		}
		traverser = new Traverser();
		traverser.width = maxX > minX ? (int)(maxX - minX) : 0;
	}
}
