/*
 * Holds the DLC scream clips that ImmigrantManager uses when GameData.showDLCcontent is true.
 */
using UnityEngine;

public class AnimalSounds : MonoBehaviour {

	public AudioClip[] screamClipsSnuggle; 
	public AudioClip[] babyScreamClipsSnuggle; 
}
