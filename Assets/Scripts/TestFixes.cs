/*
 * Debug keys move the object tagged as player: Backspace places it at (-400, 27), key 6 lowers its
 * x by 0.1 and key 7 lowers its y by 0.1.
 */
using UnityEngine;

public class TestFixes : MonoBehaviour 
{
	void Update () 
	{
		if( Input.GetKeyDown (KeyCode.Backspace) )
		{
			// Each key finds the player again, so nothing happens when no object carries the tag.
			GameObject player = GameObject.FindGameObjectWithTag(GameTags.Player);
			if( player != null )
			{
				// The two-argument Vector3 sets z to 0.
				player.transform.position = new Vector3 (-400f, 27.0f);
			}
		}
		
		if( Input.GetKeyDown (KeyCode.Alpha6) )
		{
			GameObject player = GameObject.FindGameObjectWithTag(GameTags.Player);
			if( player != null )
			{
				player.transform.SetX (player.transform.position.x-0.1f);
			}
		}
		
		if( Input.GetKeyDown (KeyCode.Alpha7) )
		{
			GameObject player = GameObject.FindGameObjectWithTag(GameTags.Player);
			if( player != null )
			{
				player.transform.SetY (player.transform.position.y-0.1f);
			}
		}
	}
}
