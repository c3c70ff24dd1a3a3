/*
 * Destroys its own game object three seconds after it awakes.
 */
using Snuggle;
using UnityEngine;

public class RemoveOnSlow : MonoBehaviour
{
	private void Awake()
	{
		Destroy(gameObject, 3.0f);
	}
}
