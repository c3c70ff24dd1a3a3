/*
 * Inspector holder for two scream clip arrays, one for adults and one for babies.
 */
using UnityEngine;

public class BronySounds : MonoBehaviour {

	public AudioClip[] screamClips; 
	public AudioClip[] babyScreamClips; 
}
