/*
 * In Awake, picks forestMat for the Forest theme and desertMat for the Desert theme; any other
 * theme leaves the material unchanged.
 */
using UnityEngine;

public class BorderThemeManager : MonoBehaviour 
{
	public Material forestMat;
	public Material desertMat;

	void Awake()
	{
		if(GameController.singleton.gameSettings.levelTheme == GameData.LevelTheme.Forest)
		{
			gameObject.renderer.material = forestMat;
		}else if(GameController.singleton.gameSettings.levelTheme == GameData.LevelTheme.Desert)
		{
			gameObject.renderer.material = desertMat;
		}
	}
}
