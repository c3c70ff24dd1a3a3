using UnityEngine;

// A platform's collider set around its centre point by BoxColliderCreator.
public class CenterPointCollider : MonoBehaviour
{
	public Vector3 extraSize;
	public Vector3 size;
	public BoxCollider col;
}
