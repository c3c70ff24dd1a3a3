/*
 * Holds a queue number and an apply-to-children flag; defines no methods.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int queue;
	public bool applyToChildren;
}
