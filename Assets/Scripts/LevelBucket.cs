// A bucket of levels; Buckets[0] is the game's own, the others come from the level server.
public class LevelBucket
{
	public static LevelBucket[] Buckets = { new LevelBucket() };
	public int levelsCleared;
	public LevelState[] levelStates = new LevelState[0];

	public class LevelState
	{
		public bool locked;
		public string levelID;
	}
}
