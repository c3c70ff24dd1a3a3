public class Connectivity
{
	// Whether the game may go online.
	public static bool connectToInternet = true;
}
