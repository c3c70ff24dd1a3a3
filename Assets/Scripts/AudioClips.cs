/*
 * Holds a public AudioClip array and defines no methods.
 */
using UnityEngine;

public class AudioClips : MonoBehaviour
{
	public AudioClip[] clips;
}
