using UnityEngine;

/// <summary>
/// Class for keeping transform data compactly in memory.
/// </summary>
public class TransformData
{
	/// <summary>
	/// Constructor with data set.
	/// </summary>
	public TransformData (Vector3 pos, Quaternion rot, Vector3 scale)
	{
	}
}
