/*
 * Component with an empty Awake and no behaviour of its own.
 */
using UnityEngine;

public class FirstLoad : MonoBehaviour {

	void Awake()
	{
	}
}
