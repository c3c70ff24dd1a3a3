/// <summary>
/// Plain generic class, not a component, so it cannot be attached to objects.
/// </summary>
public class ElementSequence<T>
{
	public T[] elements;
	public int[] sequence;
	private int length;
	private int current;
	private int last;
}
