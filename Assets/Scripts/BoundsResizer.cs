/*
 * Component type to attach to scene objects; it declares no members.
 */
using UnityEngine;

public class BoundsResizer : MonoBehaviour
{
}
