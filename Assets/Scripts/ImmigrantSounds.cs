/*
 * Holds the regular scream clips that ImmigrantManager uses when DLC content is off.
 */
using UnityEngine;

public class ImmigrantSounds : MonoBehaviour {

	public AudioClip[] screamClips; 


	public AudioClip[] babyScreamClips; 
}
