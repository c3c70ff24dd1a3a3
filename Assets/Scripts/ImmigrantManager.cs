/*
 * Keeps the lists of registered and caught immigrants, raises the died and caught events, picks
 * scream clips and sets up the shared immigrant materials. Awake builds the lists and the parent
 * materials and applies them to Immigrant-tagged objects. Start picks the clip arrays from
 * GameData.showDLCcontent and subscribes to game end and the snuggle switch. Immigrant.Die calls
 * ImmigrantDied and then PlayRandomScreamClip, and ImmigrantCaught moves an immigrant into the
 * caught list and retags it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImmigrantManager : MonoBehaviour 
{
	private const int numPandaCharacters = 9;
	private const int numSnuggleCharacters = 9;
	private const int numBronyCharacters = 9;
	private const int numImmigrantCharacters = 25;

	public bool mainMenuImmigrants = false;
	
	List<Immigrant> immigrants;
	List<Immigrant> caughtImmigrants;

	private int rapidDeathComboChain = 0;
	private float lastImmigrantDeathTime = 0f;
	public float lastCollisionAudioTime = 0f;
	
	/// <summary>
	/// Sheet state for ResetCharUVs: while immigrantSheetChoices is non-null, each Immigrant-tagged
	/// object uses up one count, and the state is cleared when the count reaches zero.
	/// </summary>
	private int numberOfImmigrantsInSheet = 0;
	private Sequence immigrantSheetSequence;
	private int[] immigrantSheetChoices;

	public Material pandaMat;
	public Material bronyMat;
	public Material lumberMat;

	public ImmigrantSounds immigrantSounds;
	public AnimalSounds animalSounds;

	private AudioClip[] screamClips;
	private AudioClip[] babyScreamClips;
	private AudioClip[] screamClipsSnuggle;
	private AudioClip[] babyScreamClipsSnuggle;

	private ElementSequence<AudioClip> screamSequence;
	private ElementSequence<AudioClip> babyScreamSequence;

	// singleton
	private static ImmigrantManager singleton;
	
	//events
	public delegate void ImmigrantDiedHandler(Immigrant immigrant);
	/// <summary>
	/// ImmigrantDiedEvent fires for every death passed to ImmigrantDied except a Player-tagged one;
	/// CaughtImmigrantDiedEvent fires only for a caught immigrant.
	/// </summary>
	public event ImmigrantDiedHandler ImmigrantDiedEvent;
	public event ImmigrantDiedHandler CaughtImmigrantDiedEvent;
	public delegate void ImmigrantCaughtHandler(Immigrant immigrant, bool immigrantAlreadyCaught);
	public event ImmigrantCaughtHandler ImmigrantCaughtEvent;
	
	void Awake()
	{
		singleton = this;

		immigrants = new List<Immigrant>();
		caughtImmigrants = new List<Immigrant>();

		// SetupUVParams reads GameController.singleton and GameController.level, so both must be
		// assigned before this Awake runs.
		SetupUVParams();
	}
	
	// Use this for initialization
	void Start () 
	{
		DetermineIfUseDlcCharacters();
		
		// If either array is null the sequences stay unset, and PlayRandomScreamClip needs
		// babyScreamSequence for babies.
		if(screamClips != null && babyScreamClips != null)
		{
			screamSequence = new ElementSequence<AudioClip>(screamClips);
			babyScreamSequence = new ElementSequence<AudioClip>(babyScreamClips);
		}

		GameController.singleton.GameEndEvent += EndGameHandler;
		GameData.SnuggleSwitchEvent += SnuggleSwitchHandler;

		if(mainMenuImmigrants)
		{
			InvokeRepeating("UVChars", 1f, 2.5f);
		}
	}

	private void DetermineIfUseDlcCharacters()
	{
		if(GameData.showDLCcontent)
		{
			screamClips = animalSounds.screamClipsSnuggle;
			babyScreamClips = animalSounds.babyScreamClipsSnuggle;
		}else
		{
			screamClips = immigrantSounds.screamClips;
			babyScreamClips = immigrantSounds.babyScreamClips;
		}
	}

	private void SetupUVParams()
	{
		Vector2 uvScale;
		Vector2 uvOffset;
		
		uvScale = new Vector2(0.2f, 0.23f);
		
		uvOffset = new Vector2(0.01f, 0f);

		// Copies of immigrantMats[0] replace the inspector materials when either is missing, when
		// the level number is not a multiple of 5, or when it is 5. Example: level 10 with both
		// assigned keeps them, while levels 7 and 5 always copy. lumberMat is only created here
		// when it is null.
		if(pandaMat == null || bronyMat == null || ((GameController.level.levelnum % 5 != 0) || GameController.level.levelnum == 5)){
			Material sourceMat = GameController.singleton.immigrantMats[0];
			pandaMat = new Material(sourceMat);
			bronyMat = new Material(sourceMat);
			
			if(lumberMat == null){
				lumberMat = new Material(sourceMat);
			}
		}

		pandaMat.name = "ParentPanMat";
		bronyMat.name = "ParentBroMat";
		
		if(!mainMenuImmigrants)
		{
			// In play, the three materials take the textures of immigrantMats 2, 1 and 0; the
			// main-menu branch needs at least 207 entries for indices 204 to 206.
			pandaMat.mainTexture = GameController.singleton.immigrantMats[2].mainTexture;
			bronyMat.mainTexture = GameController.singleton.immigrantMats[1].mainTexture;
			lumberMat.mainTexture = GameController.singleton.immigrantMats[0].mainTexture;
			
		}else
		{
			pandaMat.mainTexture = GameController.singleton.immigrantMats[206].mainTexture;
			bronyMat.mainTexture = GameController.singleton.immigrantMats[205].mainTexture;
			lumberMat.mainTexture = GameController.singleton.immigrantMats[204].mainTexture;
			
		}
		
		lumberMat.name = "ParentLumMat";
		
		// Only in-game materials get the 0.2 × 0.23 scale and the 0.01 x offset; main-menu
		// materials keep what they already had.
		if(!mainMenuImmigrants){
			pandaMat.mainTextureScale = uvScale;
			bronyMat.mainTextureScale = uvScale;
			lumberMat.mainTextureScale = uvScale;
			
			pandaMat.mainTextureOffset = uvOffset;
			bronyMat.mainTextureOffset = uvOffset;
			lumberMat.mainTextureOffset = uvOffset;
		}
		
		ResetCharUVs();
	}

	private void UVChars()
	{
		// Over Time.time 0 to 2.3 the curve falls from 0.21 to 0.01 and crosses 0.11 at 1.15 s.
		// Before that, each call turns every Immigrant in the scene 80% of the way toward
		// identity; after it, toward a 180° turn about y.
		AnimationCurve lerpCurve = AnimationCurve.Linear(0f, 0.21f, 2.3f, 0.01f);
		
		Immigrant[] myImmigrants = GameObject.FindObjectsOfType(typeof(Immigrant)) as Immigrant[];
		
		foreach(Immigrant i in myImmigrants)
		{
			{
				i.transform.rotation = Quaternion.Lerp(i.transform.rotation, lerpCurve.Evaluate(Time.time) > 0.11f ? Quaternion.identity : Quaternion.Euler(0f, 180f, 0f), 0.8f);
			}
		}
	
	}
	
	private void ResetCharUVs()
	{
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("Immigrant"))
		{
			
			if(immigrantSheetChoices != null){
				numberOfImmigrantsInSheet--;
				int currentImmigrantIdx = 0;


				// The next sheet index is drawn while the count is still above zero after the
				// decrement; the decrement that reaches zero clears the sheet state.
				if(numberOfImmigrantsInSheet > 0){
					currentImmigrantIdx = immigrantSheetSequence.GetNext();
				}else{
					immigrantSheetChoices = null;
					immigrantSheetSequence = null;
					numberOfImmigrantsInSheet = 0;
				}
				
				
				// Characters 8 and 9 of the object name are read as digits: i is the second digit
				// minus 1, j is the first, and k is i + 10j - 1. Example: '1' at index 8 and '4'
				// at index 9 give i = 3, j = 1, k = 12, while '1' at index 9 forces k = 9.
				int i = go.name[9] - '0';
				i--;
				int j = go.name[8] - '0';
				int k = i + j*10;
				k -= 1;
				if(i == 0)
				{
					k = 9;
				}
				
				Vector2 uvOffset = new Vector2(GameData.immigrantUVs[k,0], GameData.immigrantUVs[k,1]);
				Vector2 uvScale = new Vector2(GameData.immigrantUVsScale[k,0], GameData.immigrantUVsScale[k,1]);
				
				// renderer.material gives this object its own material instance, so the UV change
				// does not reach other immigrants.
				go.renderer.material.mainTextureScale = uvScale;
				go.renderer.material.mainTextureOffset = uvOffset;
				
			}else{
				// Uses the same level rule as SetupUVParams: character 4 of immigrantMats[0]'s
				// name is read normally, and character 5 on multiples of 5 other than 5.
				if(GameController.level.levelnum % 5 != 0 || GameController.level.levelnum == 5){
					
					int panShirtIdx = GameController.singleton.immigrantMats[0].name[4] - '0';
					int bronyIdx = GameController.singleton.immigrantMats[0].name[4] - '0';
					
					// Both indices come from the same character. One more than 9 past '0', such as
					// any letter, picks pandaMat; a digit or a character below '0' picks
					// lumberMat.
					ChangeMat(panShirtIdx > 9 ? pandaMat : bronyIdx > 9 ? bronyMat : lumberMat, go.transform);
				}else{
					
					int panShirtIdx = GameController.singleton.immigrantMats[0].name[5] - '0';
					int bronyIdx = GameController.singleton.immigrantMats[0].name[5] - '0';
					
					ChangeMat(panShirtIdx > 9 ? pandaMat : bronyIdx > 9 ? bronyMat : lumberMat, go.transform);
				}

			}
		}
	}
	
	private void SnuggleSwitchHandler()
	{
		if(GameData.showDLCcontent)
		{
			// Makes the same choice as DetermineIfUseDlcCharacters, read through the static
			// singleton, and rebuilds the sequences so later screams use the new set.
			screamClips = ImmigrantManager.singleton.animalSounds.screamClipsSnuggle;
			babyScreamClips = ImmigrantManager.singleton.animalSounds.babyScreamClipsSnuggle;
			
			if(screamClips != null && babyScreamClips != null)
			{
				screamSequence = new ElementSequence<AudioClip>(screamClips);
				babyScreamSequence = new ElementSequence<AudioClip>(babyScreamClips);
			}
			
		}else
		{
			screamClips = ImmigrantManager.singleton.immigrantSounds.screamClips;
			babyScreamClips = ImmigrantManager.singleton.immigrantSounds.babyScreamClips;
			
			if(screamClips != null && babyScreamClips != null)
			{
				screamSequence = new ElementSequence<AudioClip>(screamClips);
				babyScreamSequence = new ElementSequence<AudioClip>(babyScreamClips);
			}
		}
	}
	
	// The immigrant's renderer takes the shared parent material.
	private void ChangeMat(Material mat, Transform t)
	{
		// sharedMaterial assigns the material without creating an instance, so every immigrant
		// given the same parent material shares its texture, scale and offset.
		t.renderer.sharedMaterial = mat;
	}
	
	public void RegisterImmigrant(Immigrant immigrant)
	{
		immigrants.Add(immigrant);
	}
	
	public void ImmigrantDied(Immigrant immigrant)
	{
		// Player-tagged objects are ignored entirely: no event fires and no list changes.
		if(immigrant.tag == "Player")return;
		ImmigrantDiedHandler diedHandler = ImmigrantDiedEvent;
		
		// the immigrant being registered has not been caught
		if(diedHandler != null){
			diedHandler(immigrant);
		}
		
		// For an immigrant in both lists this removes only the immigrants entry, so the caught
		// branch below still runs.
		RemoveImmigrant(immigrant);
		if(caughtImmigrants.Contains(immigrant))
		{
			// Sets the level's crash flag; ImmigrantCaught clears it again on the next catch.
			GameController.level.caughtImmigrantDiedInCrash = true;
			ImmigrantDiedHandler caughtDiedHandler = CaughtImmigrantDiedEvent;
			if(caughtDiedHandler != null){
				caughtDiedHandler(immigrant);
			
			}
			caughtImmigrants.Remove(immigrant);
		}
			
	}
	
	public void ImmigrantCaught(Immigrant immigrant, bool forceCaught)
	{
		if((lastImmigrantDeathTime - Time.time) > 0.5f){
			rapidDeathComboChain++;
			Debug.Log("rapidDeathComboChain: " + rapidDeathComboChain+", "+(Time.time - lastImmigrantDeathTime));
		}
		
		// The chain is kept only once it is above 1; otherwise it drops back to 0.
		if(rapidDeathComboChain > 1){
		}else{
			rapidDeathComboChain = 0;
		}
		
		lastImmigrantDeathTime = Time.time;
		
		if(forceCaught){

			GameController.level.caughtImmigrantDiedInCrash = false;
			ImmigrantCaughtHandler caughtHandler = ImmigrantCaughtEvent;
			if(caughtHandler != null)caughtHandler(immigrant, false);
			if(caughtImmigrants.Contains(immigrant))
			{
				// already in cargo
			}else{
				
				caughtImmigrants.Add(immigrant);
				// After the retag, FindGameObjectsWithTag("Immigrant") in ResetCharUVs no longer
				// finds this object.
				immigrant.tag = "TaggedImmigrant";
			}
		}else{

			GameController.level.caughtImmigrantDiedInCrash = false;
			ImmigrantCaughtHandler caughtHandler = ImmigrantCaughtEvent;
			if(caughtHandler != null)caughtHandler(immigrant, false);
			if(caughtImmigrants.Contains(immigrant))
			{
				// already in cargo
			}else{
				caughtImmigrants.Add(immigrant);
				immigrant.tag = "TaggedImmigrant";
			}
		}
	}
	
	public void RemoveImmigrant(Immigrant immigrant)
	{
		if(immigrants.Contains(immigrant))
		{
			immigrants.Remove(immigrant);
		}else if(caughtImmigrants.Contains(immigrant))
		{
			caughtImmigrants.Remove(immigrant);
		}
	}
	
	
	public void PlayRandomScreamClip(Immigrant immigrant)
	{
		immigrant.audio.volume = 0.6f;
		
		// A Baby tag takes the next clip from babyScreamSequence; any other tag indexes
		// screamClips with audioIdx, which must be below its length.
		if(immigrant.tag == "Baby")
		{
			immigrant.audio.clip = babyScreamSequence.GetNext();
		}else
		{
			immigrant.audio.clip = screamClips[immigrant.audioIdx];
		}
		
		// At most one scream plays per 0.8 s across all immigrants. Example: deaths at 10.0, 10.5
		// and 11.0 play at 10.0 and 11.0; the clip is still assigned at 10.5.
		if(Level.shouldImmigrantScreamFireForLevelEditor && Time.time - lastCollisionAudioTime > 0.8f)
		{
			immigrant.audio.Play();
			lastCollisionAudioTime = Time.time;
		}
	}
	
	
	
	IEnumerator ShowImmigrantDeath(Immigrant immigrant, TruckCamera truckCam, Transform parent)
	{
		yield return null;
		immigrant.transform.parent = null;
		
		yield return new WaitForSeconds(0.5f);
		immigrant.transform.parent = parent;
		
		yield return new WaitForSeconds(3.5f);
		immigrant.transform.parent = null;
		truckCam.ResetCamSettings();
		
		
	}

	private void EndGameHandler()
	{
	}

	void OnDestroy()
	{
		if(GameController.singleton != null)
		{
			GameController.singleton.GameEndEvent -= EndGameHandler;
		}
		GameData.SnuggleSwitchEvent -= SnuggleSwitchHandler;
	}
}
