/*
 * Tests the menu controller and the main menu in scenes built by LoadMenu and LoadMainMenu.
 * LoadMenu puts MainScreen and LoadingScreen under the menu, and OptionsScreen and AccountScreen
 * under a SnuggleController object. It starts LoadingScreen and OptionsScreen inactive and keeps
 * all four in fields, so the tests can check which screens are shown.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	MenuGUIController menu;
	GameObject main, loading, options, account;

	void LoadMenu()
	{
		Player.Load(() =>
		{
			menu = new GameObject("Menu").AddComponent<MenuGUIController>();
			menu.showHideListener = shown => { };
			menu.inputListener = input => { };
			main = new GameObject("MainScreen");
			loading = new GameObject("LoadingScreen");
			main.transform.parent = loading.transform.parent = menu.transform;
			loading.SetActive(false);
			GameObject snuggle = new GameObject(GameController.SNUGGLE_CONTROLLER_NAME);
			snuggle.AddComponent<SnuggleController>();
			options = new GameObject("OptionsScreen");
			account = new GameObject("AccountScreen");
			options.transform.parent = account.transform.parent = snuggle.transform;
			options.SetActive(false);
			new GameObject("GameController").AddComponent<GameController>();
		});
	}

	[Fact]
	public void J28_StartRegistersHandlersShowsTheLoadingScreenAndOpensTheSnuggleOptions()
	{
		ConvoX.GameHandler.GetInstance().snuggleEnabled = true;
		SureController.initialized = false;
		// Console output is captured to find the failed-login message; the console and the snuggle
		// flag are put back in finally, even when loading throws.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			LoadMenu();
			Player.Step();
		}finally
		{
			Console.SetOut(console);
			ConvoX.GameHandler.GetInstance().snuggleEnabled = false;
		}
		Assert.Contains(menu.showHideListener, GameStateManager.GetInstance().handlers);
		Assert.Contains(menu.inputListener, ControllerInputManager.GetInstance().handlers);
		Assert.True(SureController.initialized);
		Assert.False(main.activeSelf);
		Assert.True(loading.activeSelf);
		Assert.Contains("Snuggle login failed", log.ToString());
		Assert.True(options.activeSelf);
		Assert.False(account.activeSelf);

		// Destroy takes effect at the end of the frame, hence the step before checking that both
		// listeners have been removed.
		UnityEngine.Object.Destroy(menu.gameObject);
		Player.Step();
		Assert.DoesNotContain(menu.showHideListener, GameStateManager.GetInstance().handlers);
		Assert.DoesNotContain(menu.inputListener, ControllerInputManager.GetInstance().handlers);
	}

	[Fact]
	public void GoToScreen_OnlyStoresTheTargetUnderAPopupAndSendsTheRestartOnceOnTheWayToMain()
	{
		int loads = 0;
		// Counts loads of the game scene, each of which adds a fresh GameController, so the
		// singleton can be compared across the restart.
		Player.RegisterScene(LevelNames.game, () =>
		{
			loads++;
			new GameObject("GameController").AddComponent<GameController>();
		});
		LoadMenu();
		Player.Step();
		GameController game = GameController.singleton;
		menu.RestartGame = true;
		// With a popup set, GoToScreen only records the target in altGoToScreen: no screen changes
		// and nothing loads.
		menu.DisplayGameObject = new GameObject("Popup");
		menu.GoToScreen("MainScreen");
		Assert.Equal("MainScreen", menu.altGoToScreen);
		Assert.False(main.activeSelf);
		Assert.False(loading.activeSelf);
		Assert.Equal(0, loads);

		menu.DisplayGameObject = null;
		menu.GoToScreen("LoadingScreen");
		Assert.True(loading.activeSelf);
		Assert.Equal(0, loads);
		// With RestartGame set, going to MainScreen loads the game scene on the next step,
		// replaces the controller and clears the flag, so a later visit loads nothing.
		menu.GoToScreen("MainScreen");
		Player.Step();
		Assert.Equal(1, loads);
		Assert.False(game);
		Assert.NotEqual(game, GameController.singleton);
		Assert.False(menu.RestartGame);
		menu.GoToScreen("MainScreen");
		Player.Step();
		Assert.Equal(1, loads);
	}

	[Fact]
	public void J29_ToggleMusicFlipsTheSavedSettingAndTheToggleFromOnByDefault()
	{
		MainMenu mainMenu = LoadMainMenu();
		mainMenu.DoButtonAction("ToggleMusic");
		// music_on reads as 1 when unset, so the first toggle turns the music off.
		Assert.Equal(0, PlayerPrefs.GetInt("music_on", 1));
		Assert.Equal(mainMenu.optionOff, mainMenu.musicToggleRenderer.sharedMaterial);
		mainMenu.DoButtonAction("ToggleMusic");
		Assert.Equal(1, PlayerPrefs.GetInt("music_on"));
		Assert.Equal(mainMenu.optionOn, mainMenu.musicToggleRenderer.sharedMaterial);
	}

	MainMenu LoadMainMenu()
	{
		MainMenu mainMenu = null;
		Player.Load(() =>
		{
			mainMenu = new GameObject("MainMenu").AddComponent<MainMenu>();
			mainMenu.musicToggleRenderer = new GameObject("MusicToggle").AddComponent<Renderer>();
			mainMenu.optionOn = Player.Material("on");
			mainMenu.optionOff = Player.Material("off");
		});
		return mainMenu;
	}
}
