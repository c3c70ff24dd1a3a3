/*
 * Spawns copies of pistonToSpawn as children of this object along local x, one per frame, as many
 * as fit in the current level's traverser width at spacing intervals.
 */
using UnityEngine;
using System.Collections;

public class PistonBuilder : MonoBehaviour 
{
	public GameObject pistonToSpawn;
	public float spacing = 10f;
	public int numToSpawn = 10;
	// Use this for initialization
	IEnumerator Start () 
	{
		// With no current level nothing spawns, and numToSpawn keeps its inspector value.
		if(Level.CurrentLevel())
		{
			if(Level.CurrentLevel().traverser == null)
				Level.CurrentLevel().getTraverser();

		int width = Level.CurrentLevel().traverser.width;

		// Int divided by float gives a float, which is then floored: width 95 and spacing 10 give
		// 9 pistons at local x 2, 12, up to 82.
		numToSpawn = Mathf.FloorToInt(width / spacing);

		int initialPistonOffset = 2;
		for(int i = 0; i < numToSpawn; i++)
		{
			GameObject newPiston = (GameObject)Instantiate(pistonToSpawn, Vector3.zero, Quaternion.identity);
			newPiston.transform.parent = transform;
			newPiston.transform.localPosition = new Vector3(i * spacing + initialPistonOffset, 0f, 0f);

			yield return null;
			}
		}
	}
}
