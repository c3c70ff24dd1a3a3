/*
 * Attachable MonoBehaviour type with no members of its own.
 */
using UnityEngine;

public class DirtDecoSpawner : MonoBehaviour
{
}
