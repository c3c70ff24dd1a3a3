using UnityEngine;
using System.Collections;

/// <summary>
/// Only car-layer colliders start a raise. The elevator rises along +z by heightDelta, waits 2 s,
/// then returns to startHeight.
/// </summary>
public class Elevator : MonoBehaviour 
{
	public Transform elevator;
	public float speed;
	public float heightDelta;
	private bool raised;
	private float startHeight;

	// Use this for initialization
	void Start () 
	{
		startHeight = elevator.transform.position.z;
	}

	void OnTriggerEnter (Collider aCollider) 
	{
		if(aCollider.gameObject.layer == Layers.carLayer)
		{
			StartCoroutine(raiseElevator ());
		}
	}

	//This routine brings the plane platform up and down
	IEnumerator raiseElevator()
	{
		// raised is set when the raise starts and is cleared after the return.
		if(this.raised)
		{
		    yield break;
		}
		this.raised = true;
	    Debug.Log("raising platform ");
	    // Stops on the first frame at or past the target, so it can overshoot by one frame's step.
	    while(elevator.transform.position.z < startHeight+heightDelta)
	    {
	        elevator.transform.position += new Vector3(0, 0, speed * Time.deltaTime);
	        yield return null;

	    }

	    yield return new WaitForSeconds(2);

	    while(elevator.transform.position.z > startHeight)
	    {
	        elevator.transform.position -= new Vector3(0, 0, speed * Time.deltaTime);

			yield return null;
	
	    }
	    this.raised = false;
	}
}
