// Stand-in for Vectrosity's VectorLine (line renderer): only its count of reallocated line buffers.
public class VectorLine
{
	static int reallocations;

	public static void ClearReallocations()
	{
		reallocations = 0;
	}
}
