/// <summary>
/// Serializable class with two public int fields, x and y, and no methods.
/// </summary>
[System.Serializable]
public class Int2
{
	public int x;
	public int y;
}
