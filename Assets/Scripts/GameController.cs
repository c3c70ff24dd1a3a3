/*
 * Part of the central game controller. It holds scene references for audio, camera, HUD and level,
 * a static singleton set in Awake, and the game settings. It reloads the game scene on restart,
 * shows the car-flip menu, adds to the saved player points, and announces game end through
 * GameEndEvent and then EventsAndDelegates.
 */
using UnityEngine;

public partial class GameController : MenuController
{
	public static LevelObject levelObj;
	/// <summary>
	/// Static level read by many components, for example for levelModeOn, levelnum and
	/// flag_root_position.
	/// </summary>
	public static Level level;
	public Rigidbody carRb;
	public AudioClip victorySound;
	public AudioSource carAudio;
	public AudioClip drumAnticipation;
	public AudioClip babyCatchSound;
	public AudioSource musicAudio;
	public AudioClip[] desertMusicClips;
	public AudioClip[] undergroundMusicClips;
	public AudioClip[] forestMusicClips;
	public LevelTimer levelTimer;
	public TruckCamera gameCamScript;
	[HideInInspector]
	public bool gameEventsEnabled;
	[HideInInspector]
	public float deathHeight;
	private float deathHeightOffset;
	private GameGUIController gameGUICtrl;
	[HideInInspector]
	public bool pauseAllowed;
	private bool gamePaused;
	private bool restartAllowed;
	public Animation bottomHUDAnimation;
	public Animation topHUDAnimation;
	public AudioClip menuMusicClip;
	public AudioClip clickClip;
	public DirtDecoSpawner uDecoSpawner;
	public LevelThemeManager levelThemeManager;
	private LevelScore startingLevelScore;

	public static GameController singleton;

	private float timeStationary;
	private int bestTime;
	private string leaderboardName;

	public event GameEndHandler GameEndEvent;

	public delegate void GameEndHandler();

	public GameSettings gameSettings = new GameSettings();
	// Materials of the immigrant sheets, set in the scene.
	public Material[] immigrantMats;

	public const string SNUGGLE_CONTROLLER_NAME = "SnuggleController";
	public const string CMD_RESTART = "restart";

	void Awake()
	{
		// Set in Awake so other components can reach it from their Start; Baby and
		// ImmigrantManager subscribe to GameEndEvent there.
		singleton = this;
	}

	public override void DoButtonAction(string action)
	{
		// Restart reloads the game level.
		if(action == CMD_RESTART)
			Application.LoadLevel(LevelNames.game);
	}

	public void ShowDeathMenu()
	{
		// CarFlip calls this on every trigger stay after its timeout; repeated calls just keep the
		// menu active.
		GameGUIController.singleton.carFlipMenu.SetActive(true);
	}

	// Adds to the player's saved points.
	public static void AddToPlayerPoints(int points)
	{
		// GetInt returns 0 for a missing key, so the first call stores the points on their own.
		PlayerPrefs.SetInt(PrefKeys.playerPoints, PlayerPrefs.GetInt(PrefKeys.playerPoints) + points);
	}

	// Ends the game: raises GameEndEvent, then EventsAndDelegates.EndGameEvent, its other name.
	public void EndGame()
	{
		if(GameEndEvent != null)
			GameEndEvent();
		EventsAndDelegates.RaiseEndGame();
	}
}
