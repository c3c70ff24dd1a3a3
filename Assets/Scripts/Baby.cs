/*
 * Baby immigrant that extends Immigrant with a random style from 0 to 10, picked in Start. Its
 * material and speech-bubble name come from the DLC or the regular set, and the camera zooms the
 * first time it hits the truck. Start runs the base setup, then picks the style, then applies the
 * material, then subscribes to the snuggle switch and to game end. OnDestroy removes those
 * subscriptions and resets the truck camera if a zoom stored it.
 */
using UnityEngine;

public class Baby : Immigrant {

	public Material[] snuggleMats;
	public Material[] babyMats;
	public Material[] bronyMats;
	public int babyStyle = 0;
	private Transform cargoTrigger;
	private bool isSlowmo = false;
	private bool exitSlowmo = false;
	private TruckCamera truckCam;

	private static AudioSource babyCatchAudioSource;
	
	protected override void Start()
	{
		base.Start();
		// The style must be chosen before SnuggleSwitchHandler runs, because that handler turns
		// babyStyle into the bubble name.
		ChooseBabyMat();
		SnuggleSwitchHandler();
		GameData.SnuggleSwitchEvent += SnuggleSwitchHandler;
		GameController.singleton.GameEndEvent += EndGameHandler;
	}
	
	protected override void HandleLevelEditorModeChanged(bool editModeEntered)
	{
		// Entering edit mode turns gravity off and marks the baby as in cargo; in either direction
		// the renderer follows levelModeOn.
		if(editModeEntered)
		{
			rb.useGravity = false;
			isInCargo = true;
		}
		renderer.enabled = GameController.level.levelModeOn;
	}
	
	private void SnuggleSwitchHandler()
	{
		if(GameData.showDLCcontent)
		{
			TextMesh bubbleText = GameGUIController.singleton.GetComponent<GameGUIController>().bubbleText;
			bubbleText.text = GameDataUtils.GetSnuggleCharacterName(babyStyle);

			// Integer Random.Range excludes its maximum, so indices 0 to 8 are picked and both
			// material arrays need at least nine entries.
			renderer.material = snuggleMats[Random.Range(0, 9)];
			Vector2 _uvOffset = new Vector2(Random.Range (0, 1), Random.Range (0, 1));
			
			renderer.material.mainTextureOffset = _uvOffset;
		}else
		{
			renderer.material = babyMats[Random.Range(0, 9)];
			Vector2 _uvOffset = new Vector2(Random.Range (0, 1), Random.Range (0, 1));
			
			renderer.material.mainTextureOffset = _uvOffset;
			TextMesh bubbleText = GameGUIController.singleton.GetComponent<GameGUIController>().bubbleText;
			bubbleText.text = GameDataUtils.GetBabyName(babyStyle);
		}
	}

	private void ChooseBabyMat()
	{
		// Integer Random.Range excludes 11, so the style is 0 to 10.
		babyStyle = Random.Range(0,11);
		Debug.Log("CHOOSING SNUGGLE!: " + (babyStyle));
	}
	
	
	/// <summary>
	/// Unsubscribes from the events so a destroyed baby is not called back later.
	/// </summary>
	void OnDestroy()
	{
		GameController.singleton.GameEndEvent -= new GameController.GameEndHandler(EndGameHandler);
		GameData.SnuggleSwitchEvent -= SnuggleSwitchHandler;
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;

		// A baby that is still alive when destroyed is frozen in place and made visible.
		if(alive)
		{
			rb.constraints =  RigidbodyConstraints.FreezeAll;
			renderer.enabled = true;
		}

		if(truckCam)
		{
			truckCam.ResetCamSettings();
		}

	}
	
	void OnCollisionEnter(Collision aCollision)
	{	
		// only zoom on first collision
		if(truckCam == null && aCollision.transform.CompareTag("Truck"))
		{
			ZoomAndSlowTime();
		}
		// let the immigrant handle all the standard collision
		HandleCollision(aCollision);
	}

	private void ZoomAndSlowTime()
	{
		// truckCam is set before the showingTree test, so a skipped zoom still blocks later zooms
		// and still lets OnDestroy and EndGameHandler reset the camera.
		truckCam = GameController.singleton.gameCamScript.GetComponent<TruckCamera>();
		if(!truckCam.showingTree)
		{
			// The camera target becomes this baby; RestoreTimeAndZoom sets it back to
			// defaultTarget.
			GameController.singleton.gameCamScript.target = transform;
			truckCam.EndSmoothTruckCam(new Vector3(360f, 360f, 360f));
			
			Vector3 rotate = Vector3.zero;
			rotate.z = 270.0f;
			Vector3 toAngle = new Vector3(270, 0, 270);
			
			truckCam.InitSmoothTruckCam(rotate, 0.3f, false, true);
			truckCam.StartSmoothTruckCamWithSlowmo(toAngle, 0.3f, true, 0.1f);
		}
	}
	
	private void RestoreTimeAndZoom()
	{
		truckCam = GameController.singleton.gameCamScript.GetComponent<TruckCamera>();

		GameController.singleton.gameCamScript.target = GameController.singleton.gameCamScript.defaultTarget;
		
		Vector3 rotate = Vector3.zero;
		rotate.z = -270.0f;
		
		truckCam.EndSmoothTruckCamWithSlowmo(rotate, 0.3f);
		
		
		truckCam.ResetCamSettings();

		// Clearing the flag and setting Time.timeScale to 1 brings the game back to normal speed,
		// whatever state the camera calls leave.
		isSlowmo = false;	
		Time.timeScale = 1f;
		
	}
	
	private void EndGameHandler()
	{
		if(truckCam)
		{
			truckCam.ResetCamSettings();
		}
	}
}
