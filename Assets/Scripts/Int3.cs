/// <summary>
/// Serializable class with three public int fields, x, y and z, and no methods.
/// </summary>
[System.Serializable]
public class Int3
{
	public int x;
	public int y;
	public int z;
}
