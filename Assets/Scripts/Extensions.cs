using System.IO;
using UnityEngine;

public static class Extensions
{
	/// <summary>
	/// Extension method, so it is called as source.CopyTo(target).
	/// </summary>
	public static void CopyTo(this DirectoryInfo source, DirectoryInfo target)
	{
	}

	// Sets the x of the position, keeping y and z.
	public static void SetX(this Transform t, float x)
	{
		t.position = new Vector3(x, t.position.y, t.position.z);
	}

	// Sets the y of the position, keeping x and z.
	public static void SetY(this Transform t, float y)
	{
		t.position = new Vector3(t.position.x, y, t.position.z);
	}
}
