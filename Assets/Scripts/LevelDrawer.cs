public class LevelDrawer
{
	// True while a level is being loaded.
	public static bool LoadingLevel;
}
