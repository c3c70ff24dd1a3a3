/*
 * Holds one public float, scaleAmount, and defines no methods.
 */
using UnityEngine;

public class LerpScale : MonoBehaviour
{
	public float scaleAmount;
}
