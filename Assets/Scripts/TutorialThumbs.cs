/*
 * Waits until the level has finished loading and its routine is done, then spawns the left and
 * right thumb prefabs at fixed positions with unit scale.
 */
using UnityEngine;
using System.Collections;

public class TutorialThumbs : MonoBehaviour 
{
	#region Variables
	
	public GameObject leftThumbPrefab;
	public GameObject rightThumbPrefab;
	
	#endregion
	
	#region Monobehavior methods
	
	// Use this for initialization
	private IEnumerator Start () 
	{
		// Polls once per frame end, and needs a Level component on this same object.
		while(LevelDrawer.LoadingLevel || this.GetComponent<Level>().doingRoutine)
		{
			yield return new WaitForEndOfFrame();	
		}

	    GameObject leftThumb = (GameObject)Instantiate(leftThumbPrefab, new Vector3(-1.5f, -2.14f, -2.16f), Quaternion.identity);
		leftThumb.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		// Flip runs once after each spawn, so this object's x scale ends as it started and is
		// mirrored only between the two spawns.
		this.Flip();

        GameObject rightThumb = (GameObject)Instantiate(rightThumbPrefab, new Vector3(1.71f, -2.14f, -2.16f), Quaternion.identity);
		rightThumb.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		this.Flip();	
	}
	
	#endregion
	
	// Mirrors this object on x.
	private void Flip()
	{
		Vector3 scale = transform.localScale;
		scale.x = -scale.x;
		transform.localScale = scale;
	}
}
