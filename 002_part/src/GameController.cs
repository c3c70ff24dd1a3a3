using UnityEngine;

public partial class GameController : MenuController
{
	/// <summary>
	/// Static so scene objects can read the current level without a reference.
	/// </summary>
	public static LevelObject levelObj;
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

	/// <summary>
	/// Set to the live controller so other scripts can reach it directly.
	/// </summary>
	public static GameController singleton;

	private float timeStationary;
	private int bestTime;
	private string leaderboardName;

	/// <summary>
	/// Raised at game end; subscribers must unsubscribe when destroyed.
	/// </summary>
	public event GameEndHandler GameEndEvent;

	public delegate void GameEndHandler();
}
