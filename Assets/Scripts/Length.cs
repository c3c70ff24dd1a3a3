/*
 * Tolerance test where equality counts: 1.0 and 1.25 with tolerance 0.25 give true.
 */
using UnityEngine;

public class Length
{
	public static bool AreNumbersWithin(float a, float b, float tolerance)
	{
		return Mathf.Abs(a - b) <= tolerance;
	}
}
