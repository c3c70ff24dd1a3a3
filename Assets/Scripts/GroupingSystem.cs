using UnityEngine;

public class GroupingSystem
{
	// The objects that are not part of a cast group. A cast group is an object named "CastGroup";
	// its children are cast as one piece and get no colliders of their own.
	public static GameObject[] FilterOutCastGroup(GameObject[] objects)
	{
		return System.Array.FindAll(objects, go => !go.transform.parent || go.transform.parent.name != "CastGroup");
	}
}
