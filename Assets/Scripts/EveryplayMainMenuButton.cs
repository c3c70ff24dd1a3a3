using UnityEngine;

public class EveryplayMainMenuButton : MonoBehaviour
{
	//should this be destroyed, if everyplay is disabled?
	public bool shouldDestroyIfEveryplayIsDisabled = false;
	private void Awake()
	{
		
	}
}
