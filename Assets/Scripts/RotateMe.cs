/*
 * Spins the object about each enabled axis at speed degrees per second, on the transform in Update
 * or, when doRigidbody is set, on the rigidbody in FixedUpdate.
 */
using UnityEngine;

public class RotateMe : MonoBehaviour 
{
    public bool doRigidbody = false;
	public bool x = false;
	public bool y = false;
	public bool z = false;
	public float speed = 0f;

    void Update()
    {
        if( !doRigidbody )
        {
		    if( x )
		    {
			    // Multiplying on the right turns about the object's own local axis; with several
			    // axes set, they are applied in x, y, z order each frame.
			    transform.rotation *= Quaternion.Euler(speed*Time.deltaTime, 0f, 0f);
		    }
		    if( y )
		    {
			    transform.rotation *= Quaternion.Euler(0f, speed*Time.deltaTime, 0f);
		    }
		    if( z )
		    {
			    transform.rotation *= Quaternion.Euler(0f, 0f, speed*Time.deltaTime);
		    }
        }
    }

    void FixedUpdate()
    {
        if( doRigidbody )
        {
		    if( x )
		    {
			    // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the rate per
			    // second matches the transform path.
			    transform.rigidbody.rotation *= Quaternion.Euler(speed*Time.deltaTime, 0f, 0f);
		    }
		    if( y )
		    {
			    transform.rigidbody.rotation *= Quaternion.Euler(0f, speed*Time.deltaTime, 0f);
		    }
		    if( z )
		    {
			    transform.rigidbody.rotation *= Quaternion.Euler(0f, 0f, speed*Time.deltaTime);
		    }
        }
    }
}
