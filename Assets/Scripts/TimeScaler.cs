/*
 * Static time controls, with a shared defaultFixedTimeScale that starts at zero.
 */
using UnityEngine;

public class TimeScaler : MonoBehaviour
{
	public static float defaultFixedTimeScale = 0;
	
	public static void ChangeTimeScale (float newTimeScale)
	{
	}
	
	public static void Pause ()
	{
	}
	
	public static void Resume ()
	{
	}
}
