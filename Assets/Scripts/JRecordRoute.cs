/*
 * MonoBehaviour type that declares no fields or methods.
 */
using UnityEngine;

public class JRecordRoute : MonoBehaviour
{
}
