/*
 * Holds a target Transform and a float y offset; defines no methods.
 */
using UnityEngine;

public class FollowYAxis : MonoBehaviour
{
	public Transform followObj;
	public float yOffset;
}
