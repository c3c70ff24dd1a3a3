/// <summary>
/// Plain class, not a component.
/// </summary>
public class Sequence
{
	public int[] sequence;
	private int length;
	private int current;
	private int last;
}
