/*
 * Shows the death menu once the contact time reaches flipTimeOut. Time is added on each
 * OnTriggerStay call, and any exit resets it to 0.
 */
using UnityEngine;

public class CarFlip : MonoBehaviour {

	public float flipTimeOut = 2f;

	public float groundTimer = 0;
	
	void OnTriggerStay(Collider acollider)
	{
		if(groundTimer >= flipTimeOut)
		{
			GameController.singleton.ShowDeathMenu();
		}else
		{
			groundTimer += Time.deltaTime;
		}
	}
	
	void OnTriggerExit(Collider acollider)
	{
		groundTimer = 0f;
	}
}
