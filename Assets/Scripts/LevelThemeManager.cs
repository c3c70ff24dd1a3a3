/*
 * Component type to attach to scene objects, with no members declared.
 */
using UnityEngine;

public class LevelThemeManager : MonoBehaviour
{
}
