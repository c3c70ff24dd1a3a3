/// <summary>
/// Compile-time string constants for level names, so every caller shares one spelling of each.
/// </summary>
public class LevelNames
{
	public const string mainMenu = "MainMenu";
	public const string game = "GameLevel";
	public const string levelEditor = "LevelEditorScene";
	public const string levelEditorMenu = "LevelEditorMenu";
	public const string loaderScene = "LoaderScene";
}
