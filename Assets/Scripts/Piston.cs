/*
 * Moves the object down along z by distanceDownToMove and back up to its starting z at speed units
 * per second, reversing at each end, in FixedUpdate.
 */
using UnityEngine;

public class Piston : MonoBehaviour 
{
	public float distanceDownToMove;
	
	public float speed;
	
	private float topHeight;
	private float bottomHeight;
	
	private bool downDir;
	
	//This is the routine that moves the platform
	void Start ()
	{
		// Both bounds come from the position at Start, so moving the object afterwards does not
		// move its range.
		topHeight = transform.position.z;
		bottomHeight = transform.position.z - distanceDownToMove;
		downDir = true;
	}
	
	void FixedUpdate ()
	{
		if (downDir)
			MoveDown(true);
		else
			MoveDown(false);
	}
	
	private void MoveDown(bool down)
	{       
        if (down)
        {
			transform.position += new Vector3(0, 0, -speed * Time.deltaTime);
		
			// The check comes after the move, so the piston can pass bottomHeight by up to one
			// step before it turns; the same holds at topHeight.
			if (transform.position.z <= bottomHeight)
				downDir = false;
		}
		else 
		{
			transform.position += new Vector3(0, 0, speed * Time.deltaTime);
		
			if (transform.position.z >= topHeight)
			{
				downDir = true;
			}
		}
	}
}
