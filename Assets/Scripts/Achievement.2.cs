using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// These are structs, so assignment copies them and changing a copy leaves the original untouched.
/// </summary>
public struct ObstacleDecoInfo
{
	public ObstacleDecoInfo (string type, Vector3 pos, Vector3 rot, Vector3 scale)
	{
	}
}

/// <summary>
/// Possible save strategies for an achievement (or any other generic parameter type)
/// </summary>
public enum AchievementSaveStyles
{
	Additive,
	Subtractive,
	IfHigher
}
/// <summary>
/// Members take implicit values 0 to 13 in declared order; inserting or reordering changes any
/// stored integer form.
/// </summary>
public enum AchievementTypes
{
	fuzzyCatchAchievement,
	fuzzyCatchAchievement10,
	fuzzyCatchAchievement50,
	fuzzyCatchAchievement200,
	flipAchievement,
	longWheelieAchievement,
	massacreAchievement,
	highFlier,
	fuzzyRun,
	medals50Achievement,
	medals100Achievement,
	medalsAllAchievement,
	createLevelAchievement,
	submitLevelAchievement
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
		return a.z.CompareTo(b.z);
	}
}
