/*
 * Declares fields only: a list of AudioSource objects, an initial count, a query over them and a
 * private static singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
	private List<AudioSource> audioSources;
	public int initialObjectCount;
	private IEnumerable<AudioSource> freeAudioSourceQuery;
	private static AudioManager singleton;
}
