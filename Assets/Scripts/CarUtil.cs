/*
 * Car helper with a static singleton. It plays the horn with a 0.2 s cooldown and jiggles the HUD
 * horn, and it switches the car's shared material within carMats, turning the rainbow trail on
 * only for "acid_pony". BabyLauncher reads GetCarMatNum to colour each baby.
 */
using UnityEngine;
public class CarUtil : MonoBehaviour {

	public AudioClip carHornSound;
	
	private Camera cam;
	private Rect newCarRect;

	private Renderer carRenderer;

	public TrailRenderer rainbowTrail;
	public Material[] carMats;

	public static CarUtil singleton;

	// Use this for initialization
	void Awake () 
	{
		singleton = this;
	}
	// Use this for initialization
	void Start () 
	{
		carRenderer = GetComponent<Renderer>();
		cam = GetComponent<Camera>();
		if(cam == null)
			cam = Camera.main;
	}

	private float nextHornAllowedTime = 0f;
	private float hornDelay = 0.2f;

	// Update is called once per frame
	void Update () {
	
	}

	public void PlayHorn()
	{
		// Time.time must be past nextHornAllowedTime, so two horn calls 0.1 s apart give only one
		// sound.
		if(Time.time > nextHornAllowedTime)
		{
			nextHornAllowedTime = Time.time + hornDelay;
			audio.PlayOneShot(carHornSound);
			StartCoroutine(GameGUIController.singleton.JiggleHorn());

		}
	}
	
	public void SetNextCarMat()
	{
		// The last character of the material name is read as a digit. Example: "car3" gives '3',
		// code 51, minus '0' (48) is 3, so carMats[4] comes next.
		int matNum = carRenderer.sharedMaterial.name[carRenderer.sharedMaterial.name.Length - 1];
		
		if(carRenderer.sharedMaterial.name == "rainboom (Instance)") matNum = '8';
		matNum -= '0';
		
		// Index 8 stays on carMats[8] and leaves the trail as it is.
		if(matNum == 8)
		{
			carRenderer.sharedMaterial = carMats[8];
		}else
		{
			int newMatNum = matNum + 1;
			// The trail is switched off before the range check, so a step that fails the check
			// still turns it off.
			rainbowTrail.enabled = false;
			
			if(newMatNum >= carMats.Length || matNum >= carMats.Length)
				return;
			
			carRenderer.sharedMaterial = carMats[newMatNum];
			
			if(carMats[newMatNum].name == "acid_pony")
			{
				rainbowTrail.enabled = true;
				rainbowTrail.time = 1f;
				rainbowTrail.material.color = new Color(1.0f, 0.7f, 1.0f);
			}
		}
	}
	
	// Index in carMats of the car's current material.
	public int GetCarMatNum()
	{
		// IndexOf compares references and returns -1 when the shared material is not an element of
		// carMats.
		return System.Array.IndexOf(carMats, carRenderer.sharedMaterial);
	}
	
	private void UpdateCarRect()
	{
		newCarRect.x = (Screen.width * -0.5f);
		newCarRect.y = (Screen.height * 0.2f);
		newCarRect.width = Screen.width * 0.05f;
		newCarRect.height = Screen.width * 0.005f;
	}

	public void SetCarMat(int matNum)
	{
		if(matNum == 8){
			carRenderer.sharedMaterial = carMats[8];
		}else{
			rainbowTrail.enabled = false;
			
			if(matNum >= carMats.Length)
				return;
			
			carRenderer.sharedMaterial = carMats[matNum];
			
			if(carMats[matNum].name == "acid_pony")
			{
				rainbowTrail.enabled = true;
				rainbowTrail.time = 1f;
				rainbowTrail.material.color = new Color(1.0f, 0.7f, 1.0f);
			}
		}
	}
}
