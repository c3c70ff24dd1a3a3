/*
 * Abstract base for menus that act on button action names and keep a GUI controller.
 */
using UnityEngine;

public abstract class MenuController : MonoBehaviour {

	public GUIController guiCtrl;
	public abstract void DoButtonAction(string action);
}
