/*
 * Declares two float offsets and a Material field, with no methods.
 */
using UnityEngine;

public class CloudScroll : MonoBehaviour
{
	public float offsetAmount;
	private float offset;
	private Material mat;
}
