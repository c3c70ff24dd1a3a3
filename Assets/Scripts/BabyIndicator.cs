using UnityEngine;

public class BabyIndicator : MonoBehaviour 
{
	public GameObject babyIndicator;

	private Immigrant immigrant;

	private Camera hudCamera;
	private Camera mainCam;
	private GameObject bi;

	public Material indicatorBaby;
	public Material indicatorSnuggle;
	public Material indicatorBrony;

	public bool trackBaby = true;

	/// <summary>
	/// Chooses the indicator material once; later DLC switches do not change it.
	/// </summary>
	void Awake()
	{
		mainCam = Camera.main;
		hudCamera = GameObject.FindWithTag("HUDCamera").camera;

		if(GameData.showDLCcontent)
		{
			indicatorBaby = indicatorSnuggle;
		}else
		{
			indicatorBaby = indicatorBrony;
		}
	}
	
	private void Start () 
	{		
		// Removes any earlier indicator so only one exists at a time.
		if(bi)
			Destroy(bi);

		if(trackBaby)
			CreateBabyIndicator();

		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	/// <summary>
	/// Rebuilds the indicator on every edit mode change, entering or leaving.
	/// </summary>
	private void HandleLevelEditorModeChanged (bool editModeEntered)
	{		
		if(bi)
			Destroy(bi);
		
		if(trackBaby)
			CreateBabyIndicator();
	}

	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}

	private void CreateBabyIndicator()
	{
		// Without a launcher there is no baby to track, so no indicator is made and Update returns
		// early.
		if(BabyLauncher.singleton == null) return;

		// Follows the baby the launcher launches last, not the prefab.
		BabyLauncher.singleton.BabyBornEvent -= HandleBabyBorn;
		BabyLauncher.singleton.BabyBornEvent += HandleBabyBorn;

		bi = Instantiate(babyIndicator) as GameObject;
		// Scale is in HUD camera units.
		bi.transform.localScale = new Vector3(28f, 28f, 28f);
		bi.SetActive(true);
		if(BabyLauncher.singleton.babyPrefab.GetComponent<Immigrant>() != null)
			bi.renderer.sharedMaterial = indicatorBaby;
	}

	private void HandleBabyBorn(Immigrant baby)
	{
		immigrant = baby;
	}
	
	void Update ()
	{
		if(immigrant == null)
			return;
		
		if(immigrant.alive)
		{
			bi.renderer.enabled = true;
		}else
		{
			bi.renderer.enabled = false;
		}
		
		// Maps the baby from the main camera view onto the same viewport spot of the HUD camera.
		Vector3 viewportPoint = mainCam.WorldToViewportPoint(immigrant.transform.position);
		bi.transform.position = hudCamera.ViewportToWorldPoint(viewportPoint);
		Quaternion rotQuat = Quaternion.LookRotation(mainCam.transform.position - transform.position, mainCam.transform.up);
		Vector3 rot = rotQuat.eulerAngles;
		// Only the turn about y is kept, applied as a roll about z.
		rot.z = rot.y;
		rot.x = 0f;
		rot.y = 0f;
		bi.transform.rotation = Quaternion.Euler(rot);
		
		// A negative viewport z means the point lies behind the main camera.
		bool behindMe = viewportPoint.z < 0f ? true : false;
		
		if(behindMe)
		{
			float hudZ = bi.transform.localPosition.z;
			// Shifts the indicator 8 left and 4 up in local HUD units each frame this holds.
			bi.transform.localPosition = new Vector3(bi.transform.localPosition.x - 8f, bi.transform.localPosition.y + 4f, hudZ);
		}
	}

}
