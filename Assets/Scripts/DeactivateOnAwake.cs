using UnityEngine;

public class DeactivateOnAwake : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Runs in Awake, so this object starts inactive until something activates it.
		gameObject.SetActive(false);
	}
}
