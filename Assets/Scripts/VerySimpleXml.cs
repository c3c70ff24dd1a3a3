using UnityEngine;

/// <summary>
/// Helps turn arbitrary objects into XML format
/// </summary>
public class VerySimpleXml
{
	/// <summary>
	/// Parameterless constructor; the class declares no fields of its own.
	/// </summary>
	public VerySimpleXml ()
	{
	}
}
