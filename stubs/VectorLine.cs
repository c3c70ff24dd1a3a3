// Stand-in for Vectrosity's VectorLine (line renderer): nothing is drawn here, so there are no
// reallocated line buffers to clear.
public class VectorLine
{
	public static void ClearReallocations()
	{
	}
}
