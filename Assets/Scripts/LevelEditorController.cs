// Switches the level edit mode and tells the listeners.
public class LevelEditorController
{
	public delegate void LevelEditorModeHandler(bool editModeEntered);
	public static event LevelEditorModeHandler LevelEditorModeEvent;

	public static void SetLevelEditorMode(bool on)
	{
		Level.CurrentLevel().levelModeOn = on;
		if(LevelEditorModeEvent != null)
			LevelEditorModeEvent(on);
	}
}
