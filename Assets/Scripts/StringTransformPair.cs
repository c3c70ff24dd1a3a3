using UnityEngine;

/// <summary>
/// Serializable class for string-Transform pairs.
/// </summary>
[System.Serializable]
public class StringTransformPair
{
	/// <summary>
	/// Both fields are public so Unity serializes them and shows them in the Inspector.
	/// </summary>
	public string name;
	public Transform t;
	
	/// <summary>
	/// Constructor with strong typing for string and transform.
	/// </summary>
	public StringTransformPair(string _name, Transform transform)
	{
	}
}
