/*
 * Declares two string arrays, a loaded counter and a static singleton.
 */
using UnityEngine;

public class MakeBucketFromServerLevels : MonoBehaviour
{
	private string[] levelNames;
	private string[] levelsData;
	private int levelsLoaded;
	public static MakeBucketFromServerLevels singleton;
}
