using UnityEngine;
using System.Collections;

/// <summary>
/// Same cycle as Elevator, but only objects on the immigrant layer trigger it: rise by heightDelta
/// on +z, hold 2 s, return.
/// </summary>
public class JumpPlatform : MonoBehaviour 
{
	public Transform platform;
	public float speed;
	public float heightDelta;
	private bool raised;
	private float startHeight;

	// Use this for initialization
	void Start () 
	{
		startHeight = platform.transform.position.z;
	}

	void OnTriggerEnter (Collider aCollider) 
	{
		if(aCollider.gameObject.layer == Layers.immigrantLayer)
		{
			StartCoroutine (raisePlatform ());
		}
	}

	//This routine brings the plane platform up and down
	IEnumerator raisePlatform()
	{
		if(this.raised)
		{
		    yield break;
		}
		// Stays true from the start of the raise until the platform is back at startHeight.
		this.raised = true;

	    while(platform.transform.position.z < startHeight+heightDelta)
	    {
	        platform.transform.position += new Vector3(0, 0, speed * Time.deltaTime);
	        yield return null;

	    }

	    yield return new WaitForSeconds(2);

	    while(platform.transform.position.z > startHeight)
	    {
	        platform.transform.position -= new Vector3(0, 0, speed * Time.deltaTime);

			yield return null;
	
	    }
	    this.raised = false;
	}
}
