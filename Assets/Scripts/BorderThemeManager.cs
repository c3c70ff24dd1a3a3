using UnityEngine;

public class BorderThemeManager : MonoBehaviour 
{
	public Material forestMat;
	public Material desertMat;

	void Awake()
	{
		// obName is unused; only the level theme picks the border material.
		string obName = gameObject.name;
		// Themes other than Forest and Desert keep the material set in the scene.
		if(GameController.singleton.gameSettings.levelTheme == GameData.LevelTheme.Forest)
		{
			gameObject.renderer.material = forestMat;
		}else if(GameController.singleton.gameSettings.levelTheme == GameData.LevelTheme.Desert)
		{
			gameObject.renderer.material = desertMat;
		}
	}
}
