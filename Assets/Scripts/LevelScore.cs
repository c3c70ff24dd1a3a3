/// <summary>
/// Plain class that declares no members.
/// </summary>
public class LevelScore
{
}
