/*
 * Reads per-level PlayerPrefs keys: a level with nothing saved reads 0, which is Medals.None and
 * not locked.
 */
using UnityEngine;

// The medals won, saved per level.
public class MedalManager : MonoBehaviour
{
	public static MedalManager singleton;

	void Awake()
	{
		singleton = this;
	}

	public Medals GetMedal(string levelName)
	{
		return (Medals)PlayerPrefs.GetInt(levelName + "_medal");
	}

	public bool IsLevelDonateAndLocked(string levelName)
	{
		return PlayerPrefs.GetInt(levelName + "_donateLocked") == 1;
	}
}
