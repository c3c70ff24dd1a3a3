/*
 * On PageUp, clones the third entry of medalPlanes, so that array needs at least three entries,
 * and places each clone one step further along a column.
 */
using UnityEngine;

public class MedalScale : MonoBehaviour 
{
	public GameObject[] medalPlanes;
	int numMedalsPresented = 0;
	
	void PresentMedal (GameObject medal)
	{
		// The first medal goes to x 2 and later ones to x -3.5, while y rises 2.8 for each: the
		// second medal lands at (-3.5, -1.9).
		medal.transform.position = new Vector3 (numMedalsPresented == 0 ? 2 : -3.5f, -4.7f + ( numMedalsPresented*2.8f ), -2.15f);
		medal.transform.localScale = new Vector3 (1, 1, 1);
		numMedalsPresented++;
	}
	
	void Update () 
	{
		if( Input.GetKeyDown (KeyCode.PageUp) )
		{
			GameObject newMedal = (GameObject)Instantiate (medalPlanes[2]);
			PresentMedal (newMedal);
		}
	}
}
