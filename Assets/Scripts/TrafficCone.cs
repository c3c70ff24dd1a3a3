/*
 * Exposes the instance whose Awake ran last through the static singleton.
 */
using UnityEngine;

public class TrafficCone : MonoBehaviour
{
	public static TrafficCone singleton;

	void Awake()
	{
		singleton = this;
	}
}
