using UnityEngine;

/// <summary>
/// Script for scrolling the UV coordinates of a mesh.
/// </summary>
/// <remarks>
/// Attach this to any object with a MeshFilter component for it to have its UVs scrolled.
/// To control the speed, add a FloatUpdater to the object and use a named float updater 
/// to control the shift() function.
/// You indicate if a mesh should be scrolled in only x or y dimensions by setting the 
/// public x and y booleans.
/// </remarks>
public class UVScroll : MonoBehaviour
{
	/// <summary>
	/// Per-axis switches that mark whether the mesh is scrolled in x, y or both.
	/// </summary>
	public bool x;
	public bool y;
	
	/// <summary>
	/// Kept per instance, so each scrolling object holds its own material reference.
	/// </summary>
	private Material mat;
	
	private void Awake ()
	{
	}
	
	/// <summary>
	/// Update the UV attribute(s) of the mesh and reupload it to the GPU(?)
	/// </summary>
	private void Update ()
	{
	}
}
