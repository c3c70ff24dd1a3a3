/*
 * A Unity component with a static singleton field, an AudioSource assigned in the Inspector, and a
 * private list of AudioClips.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioQueue : MonoBehaviour
{
	public static AudioQueue singleton;
	public AudioSource source;
	private List<AudioClip> queue;
	
	private void Awake ()
	{
	}
	
	public void AddAudio (AudioClip clip)
	{
	}
	
	private void Update ()
	{
	}
}
