/*
 * Holds a private Animation reference and defines no methods.
 */
using UnityEngine;

public class DestroyUponAnimationEnd : MonoBehaviour
{
	private Animation anim;
}
