/*
 * Attachable component type with no members of its own.
 */
using UnityEngine;

public class LevelItem : MonoBehaviour
{
}
