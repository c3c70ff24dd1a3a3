/*
 * Sets this renderer to snuggle when GameData.showDLCcontent is true, otherwise to brony; Refresh
 * applies the choice again whenever it is called.
 */
using UnityEngine;

public class BabyHUDTextureChooser : MonoBehaviour 
{
	public Material snuggle;
	public Material brony;

	// Use this for initialization
	void Start () 
	{
		Refresh();
	}

	public void Refresh()
	{
		if(GameData.showDLCcontent)
		{
			renderer.material = snuggle;
		}else
		{
			renderer.material = brony;
		}
	}
}
