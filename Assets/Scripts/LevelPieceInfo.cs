/*
 * Value types record placements by type string and vectors, and a comparer sorts Vector3 positions
 * along z.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public struct ObstacleDecoInfo
{
	public ObstacleDecoInfo (string type, Vector3 pos, Vector3 rot, Vector3 scale)
	{
	}
}

public struct SpecialInfo
{
	public SpecialInfo (string type, Vector3 pos)
	{
	}
}
public struct TileInfo
{
	public TileInfo (string type, Vector3 pos, float zScale)
	{
	}
}
public partial class TransformZCompare : Comparer<Vector3>
{
	public TransformZCompare ()
	{
	}

	// Orders by z.
	public override int Compare(Vector3 a, Vector3 b)
	{
		// Only z is compared, so points with equal z rank as equal whatever their x and y.
		return a.z.CompareTo(b.z);
	}
}
