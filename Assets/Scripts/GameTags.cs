/// <summary>
/// Tag name strings; ceiling is taken from Tags.ceilingTag, the rest are written out here.
/// </summary>
public class GameTags
{
	public const string ceiling = Tags.ceilingTag;
	public const string platform = "platform";
	public const string Player = "Player";
	public const string doorway = "doorway";
}
