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

	// Hands out the elements in shuffled rounds, by the rule of Sequence.
	public ElementSequence(T[] elements)
	{
		this.elements = elements;
		length = elements.Length;
		current = length;
		last = -1;
		sequence = new int[length];
		for(int i = 0; i < length; i++)
			sequence[i] = i;
	}

	public T GetNext()
	{
		return elements[Sequence.Next(sequence, length, ref current, ref last)];
	}
}
