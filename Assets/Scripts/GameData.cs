// Game-wide data: the DLC (Snuggle) content switch, level themes, immigrant sheet UVs.
public class GameData
{
	public static bool showDLCcontent;
	// Offset and scale (x, y) of each character on the immigrant sheet.
	public static float[,] immigrantUVs;
	public static float[,] immigrantUVsScale;

	public enum LevelTheme
	{
		Forest,
		Desert
	}

	public delegate void SnuggleSwitchHandler();
	public static event SnuggleSwitchHandler SnuggleSwitchEvent;

	// Switches the DLC content on or off and tells the listeners.
	public static void SetShowDLCcontent(bool show)
	{
		showDLCcontent = show;
		if(SnuggleSwitchEvent != null)
			SnuggleSwitchEvent();
	}
}
