// Settings of the game scene, set in the scene.
[System.Serializable]
public class GameSettings
{
	public GameData.LevelTheme levelTheme;
}
