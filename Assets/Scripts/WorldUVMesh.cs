using UnityEngine;

/// <summary>
/// Translates the UV coordinates of an arbitrary mesh to be 50% of the world coordinates,
/// which allows you to easily tile using your texture without stretching the texture.
/// You generally attach this to the substrates/surfaces of models in the level editor.
/// As such, it should have scaling set at an appropriate decimal for each surface.
/// </summary>
public class WorldUVMesh : MonoBehaviour
{
	/// <summary>
	/// The amount to scale the UV mappings by.
	/// </summary>
	/// <remarks>
	/// This is a memnomic UV coefficient greater or less than one. (I just used word coeff. here instead of coefficient)
	/// </remarks>
	private static float uvSizeCoef = 0.5f;
	/// <summary>
	/// Both axes default to on and both negations to off, so a component left unconfigured flips no
	/// signs. With uvSizeCoef at 0.5, a world coordinate of 4 gives a UV of 2.
	/// </summary>
	public bool uvX = true;
	public bool uvY = true;
	public bool negateZ = false;
	public bool negateY = false;
	
	/// <summary>
	/// Start runs once, after every Awake, before this object's first Update.
	/// </summary>
	private void Start ()
	{
	}
	
	/// <summary>
	/// Transform UV coords using world position of the vertex on the gameobject to which this script is attached.
	/// </summary>
	public void UVMesh ()
	{
	}
	
	/// <summary>
	/// Transform UV coords using world position of the vertex on an arbitrary gameobject.
	/// </summary>
	public static void UVMesh (GameObject obj)
	{
	}
	
	/// <summary>
	/// Transform UV coords using world position of the vertex on an arbitrary gameobject.
	/// </summary>
	public static void UVMesh (GameObject obj, bool _uvX, bool _uvY, bool _negateZ, bool _negateY)
	{
	}
	
	/// <summary>
	/// Tiles the UVs of the given mesh by the given range. Currently assumes square tile!
	/// </summary>
	public static void SetUVRange (Mesh mesh, int idx, int range)
	{
	}
}
