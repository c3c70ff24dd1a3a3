/// <summary>
/// Plain class, not a component.
/// </summary>
public class Sequence
{
	public int[] sequence;
	private int length;
	private int current;
	private int last;

	public int GetNext()
	{
		return Next(sequence, length, ref current, ref last);
	}

	// The next entry of sequence. A used-up round is reshuffled (Fisher-Yates), and the first of
	// the new round is never the last of the round before.
	public static int Next(int[] sequence, int length, ref int current, ref int last)
	{
		if(current >= length)
		{
			for(int i = length - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				int swap = sequence[i];
				sequence[i] = sequence[j];
				sequence[j] = swap;
			}
			if(length > 1 && sequence[0] == last)
			{
				sequence[0] = sequence[length - 1];
				sequence[length - 1] = last;
			}
			current = 0;
		}
		last = sequence[current++];
		return last;
	}
}
