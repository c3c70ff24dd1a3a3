using Snuggle;
using UnityEngine;

public class MainMenu : MenuController
{
	//prefab
	public GameObject levelSelectPrefab;
	
	//renderer that shows whether the music is on or off
	public Renderer musicToggleRenderer;
	//renderer that shows whether the game center is on or off
	public Renderer gameCenterToggleRenderer;
	//the game center writing texture
	public GameObject gameCenterWord;
	
	//materials that show whether they are on or off
	public Material optionOn;
	public Material optionOff;
	
	public Material snugglePlushChar;
	public Material smuggleImmigrantChar;
		
	public Material smuggleWord;
	public Material snuggleWord;
		
	//backdrop chooser that changes backgrounds when the user swipes left or right
	public BackdropChooser backdropChooser;
	
	//car that launches on any tap not played on any other gui object
	public MenuCarLauncher menuCarLauncher;
	
	//the smoother of the scrolling credits
	private float scrollSpeed = 2f;
	//value to determine whether we've pressed the secret button to
	//unlock bill and tiller (and turn on snuggle)
	private int unlockBillTiller;
	
	//this makes it easier to access the MainMenu
	public static MainMenu singleton;
	
	//the music volume to be started at
	private float musicVolume;
	
	public Transform scrollingCredits;
	public float topHeightScrollingCredits;

	public AudioClip clickClip;
	
	//the music to be played in the menu
	private AudioSource music;
	
	private void Awake()
	{
	}
	
	private void Update()
	{	
	}
	
	public override void DoButtonAction(string action)
	{
		// Calls the menu method that the action names, e.g. "ToggleMusic".
		SendMessage(action);
	}

	public void ResetGame()
	{
	}
	
	private void ToggleMusic()
	{
		// A missing key reads as 1, so music is on by default.
		bool musicOn = (PlayerPrefs.GetInt("music_on", 1) == 1);
		// The stored value is written before the local flag flips, so it holds the new state: 0
		// when music was on, 1 when it was off.
		PlayerPrefs.SetInt("music_on", ((musicOn) ? 0 : 1));
		musicOn = !musicOn;
		// The toggle shows optionOn or optionOff to match the new state.
		musicToggleRenderer.material = ((musicOn) ? optionOn : optionOff);
	}
	
	private void ToggleGameCenter()
	{
	}
	
	public void StartCredits()
	{	
	}
	
	void SnuggleSwitchHandler()
	{	
	}
	
	private void OnDestroy()
	{
	}
}
