/// <summary>
/// Holds the static BunnyMode switch inside the nested Flags class.
/// </summary>
public class OptionsBase
{
	public static class Flags
	{
		public static bool BunnyMode;
	}
}
