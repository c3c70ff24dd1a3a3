/*
 * Destroys itemToDelete on the first trigger entry by any collider; the flag makes every later
 * entry do nothing.
 */
using UnityEngine;

public class DeleteItemOnTriggerEnter : MonoBehaviour 
{
	public GameObject itemToDelete;
	private bool triggered = false;

	void OnTriggerEnter (Collider aCollider)
	{
		if(!triggered)
		{
			Destroy (itemToDelete);
			triggered = true;
		}
	}
}
