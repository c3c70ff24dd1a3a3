/*
 * Launches babies from the car once the car passes the level's baby start x. While launching, it
 * places one baby in the car each frame and announces it through BabyBornEvent, until
 * babiesPerLevel is reached or the car falls back behind the start. On the first stop only, it
 * parks one extra baby far away in baby, and LaunchBaby reuses that baby instead of instantiating
 * a new one.
 */
using UnityEngine;

public class BabyLauncher : MonoBehaviour 
{
	public GameObject babyPrefab;
	public Material[] babyMaterials;
	
	public CargoTrigger cargoTrigger;
	public Rigidbody carRigidbody;
	
	public Transform babyLaunchPoint;
	
	private Transform carT;
	
	// Private members
	private GameObject baby;
	private int babyProgressIdx = 0;
	
	private bool launchBabies = false;
	private bool allBabiesLaunched = false;

	public static BabyLauncher singleton;
	public delegate void BabyBornHandler(Immigrant immigrant);
	public event BabyBornHandler BabyBornEvent;

	void Awake(){
		singleton = this;

		BabyBornEvent = null;
	}
	
	// Use this for initialization
	void Start () 
	{
		if(carRigidbody != null)
			carT = carRigidbody.transform;

		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	private void HandleLevelEditorModeChanged (bool editModeEntered)
	{
	}
	
	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}
	
	// Update is called once per frame
	void Update () 
	{		
		if(launchBabies)
		{
			// The Level is read from the car's parent, so the car must sit under the Level object;
			// carT is only set in Start, and only when carRigidbody is assigned.
			if(babyProgressIdx < carT.parent.GetComponent<Level>().babiesPerLevel && carT.position.x > carT.parent.GetComponent<Level>().baby_start_position.x)
			{
				LaunchBaby();
				babyProgressIdx++;
			}else
			{
				// Example with babiesPerLevel 1: crossing the start sets launchBabies, the next
				// frame launches baby 1, and the frame after stops and parks the spare. While the
				// car stays past the start, the flag then flips on and off each frame with no
				// further launches.
				launchBabies = false;
				
				if(!allBabiesLaunched)
				{
					baby = Instantiate(babyPrefab, new Vector3(6000f, 6000f, 6000f), Quaternion.identity) as GameObject;
				}
				allBabiesLaunched = true;
			}
		}else 
		{
			if(carT.position.x > carT.parent.GetComponent<Level>().baby_start_position.x)
			{
				launchBabies = true;
			}
		}
	}
	
	private void LaunchBaby()
	{
		if(!carT.parent.GetComponent<Level>().levelModeOn){
			int matNum = Random.Range(0, babyMaterials.Length);
			CarUtil.singleton.SetCarMat(matNum);
		}
		
		GameObject aBaby;
		
		// Prototype babies have already been dynamically created
		if(baby != null)
		{
			aBaby = baby;
		}else
		{
			aBaby = Instantiate(babyPrefab, new Vector3(carT.position.x + 20f, carT.position.y, carT.position.z), Quaternion.identity) as GameObject;
		}
		
		aBaby.transform.parent = carT;
		aBaby.transform.localPosition = new Vector3(-6f, 4f, 0f);
		
		Immigrant immigrant = aBaby.GetComponent<Immigrant>();
		immigrant.isInCargo = true;
		Rigidbody aBabyRb = aBaby.rigidbody;
		aBabyRb.velocity = Vector3.zero;
		aBabyRb.angularVelocity = Vector3.zero;
		aBabyRb.constraints = RigidbodyConstraints.None;
		// The baby takes the babyMaterials entry at the car's material index, so the two arrays
		// must line up. The car's material must also be one of carMats, or GetCarMatNum returns
		// -1.
		aBaby.renderer.material = babyMaterials[CarUtil.singleton.GetCarMatNum()];
		aBabyRb.constraints = RigidbodyConstraints.None;
		// audioIdx is 0 to 4, and PlayRandomScreamClip uses it as an index into screamClips.
		immigrant.audioIdx = Random.Range(0,5);
		if(!immigrant.audio)
		{
			// The scream code plays through immigrant.audio, so an AudioSource is added when one
			// is missing.
			immigrant.gameObject.AddComponent<AudioSource>();
		}
		
		if(BabyBornEvent != null)
			BabyBornEvent(immigrant);
	}
}
