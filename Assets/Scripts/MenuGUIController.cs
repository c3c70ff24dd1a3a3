/*
 * Drives the menu UI. Start registers state and input listeners, shows the main screen and then
 * the loading screen, initializes the Snuggle API, and logs in or requests a login. When Snuggle
 * is enabled, Start also opens the Snuggle options screen. OnDestroy removes the same listeners
 * that Start added. GoToScreen stores the target name, then either calls
 * ToggleScreenGameobjects(false) or selects the screen directly; on a return to the main screen
 * with RestartGame set, it first sends a restart command.
 */
using UnityEngine;

public class MenuGUIController : GUIController {

	public static MenuGUIController singleton;

	public MenuGUIController(){}

	void Awake() {
		// Unity calls Awake before Start, so singleton is assigned before this object's Start
		// runs.
		singleton = this;
	}

	// Use this for initialization
	void Start () {
		startScreen = "MainScreen";
		GameStateManager.GetInstance().AddHandlers(gameStateManagerInUse, showHideListener);
		ControllerInputManager.GetInstance().AddHandlers(controllerInputManagerInUse, inputListener);
		SureController.InitializeComponent();
		GoToScreen("MainScreen");
		GoToScreen("LoadingScreen");

		SnuggleAPI api = SnuggleAPI.getInstance();

		api.init();

		bool snuggleEnabled = ConvoX.GameHandler.GetInstance().snuggleEnabled;
		// Immediately log in to SnuggleAPI
		if (api.IsLoggedIn) {
			HandleLoggedIn();
		} else if (snuggleEnabled) {
			api.RequestLogin(HandleLoggedIn, HandleLoginFailed);
		}

		// Open Snuggle popup immediately after main screen is loaded, if applicable.
		if (snuggleEnabled) {
			((SnuggleController)findInstance(GameController.SNUGGLE_CONTROLLER_NAME)).GoToScreen("OptionsScreen");
		}
	}

	void OnDestroy() {
		GameStateManager.GetInstance().RemoveHandlers (gameStateManagerInUse, showHideListener);
		ControllerInputManager.GetInstance ().RemoveHandlers (controllerInputManagerInUse, inputListener);
	}

	void SnuggleSwitchHandler() {
		SnuggleController snuggleCtrl = (SnuggleController)findInstance(GameController.SNUGGLE_CONTROLLER_NAME);
		GoToScreen("MainScreen");
		snuggleCtrl.GoToScreen("OptionsScreen");
	}

	public override void GoToScreen(string screenName) {
		altGoToScreen = screenName;
		if (DisplayGameObject != null) {
			ToggleScreenGameobjects(false); 
		} else {
			if(screenName.Equals("MainScreen")) {
				if (RestartGame) {
					// The flag is cleared before messaging, so each time it is set the restart
					// command goes out only once.
					RestartGame = false;
					MessageAllGameControllers(GameController.CMD_RESTART);
				}
			}
			SelectScreen(screenName, true);
		}
	}
}
