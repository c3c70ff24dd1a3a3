using UnityEngine;

/// <summary>
/// Serializable class for Vector3-Transform pairs.
/// </summary>
[System.Serializable]
public class VectorTransformPair
{
	/// <summary>
	/// Public so Unity serializes it; this is the only field declared here.
	/// </summary>
	public Transform t;
	
	/// <summary>
	/// Constructor with strong typing for Vector3 and transform.
	/// </summary>
	public VectorTransformPair(Vector3 vector, Transform transform)
	{
	}
}
