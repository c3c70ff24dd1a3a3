using UnityEngine;

// Base of the menu GUIs. Its screens are its child objects, selected by name.
public class GUIController : MonoBehaviour
{
	public enum MenuState
	{
		Menu,
		LevelRunning
	}

	public MenuState State;
	public string startScreen;
	public string altGoToScreen;
	// A popup shown over the screens; none by default.
	public GameObject DisplayGameObject;
	public bool RestartGame;

	// Handlers given to the platform SDK's registries (GameStateManager, ControllerInputManager).
	public bool gameStateManagerInUse;
	public System.Action<bool> showHideListener;
	public bool controllerInputManagerInUse;
	public System.Action<string> inputListener;

	// Shows or hides the named screen; showing it hides the others.
	public void SelectScreen(string screenName, bool show)
	{
		foreach(Transform screen in transform)
		{
			if(screen.name == screenName)
				screen.gameObject.SetActive(show);
			else if(show)
				screen.gameObject.SetActive(false);
		}
	}

	public virtual void GoToScreen(string screenName)
	{
		SelectScreen(screenName, true);
	}

	// Shows or hides all the screens.
	public void ToggleScreenGameobjects(bool show)
	{
		foreach(Transform screen in transform)
			screen.gameObject.SetActive(show);
	}

	public void MessageAllGameControllers(string cmd)
	{
		foreach(GameController gameController in FindObjectsOfType(typeof(GameController)))
			gameController.DoButtonAction(cmd);
	}

	// The live GUIController whose object has that name, or null.
	public static GUIController findInstance(string name)
	{
		foreach(GUIController guiController in FindObjectsOfType(typeof(GUIController)))
		{
			if(guiController.name == name)
				return guiController;
		}
		return null;
	}

	protected void HandleLoggedIn()
	{
		Debug.Log("Snuggle login succeeded");
	}

	protected void HandleLoginFailed()
	{
		Debug.Log("Snuggle login failed");
	}
}
