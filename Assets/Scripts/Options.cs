/// <summary>
/// Static bool flags for music, snuggle and Game Center settings, each paired with a matching Set
/// flag; music starts false.
/// </summary>
public class Options
{
	private static bool musicEnabled = false;
	private static bool musicEnabledSet;
	private static bool snuggleEnabled;
	private static bool snuggleEnabledSet;
	private static bool gameCenterEnabled;
	private static bool gameCenterEnabledSet;
	private static bool gameCenterAvailable;
	private static bool gameCenterAvailableSet;
}
