// Names shown in the baby's speech bubble, for the baby styles 0 to 10.
public class GameDataUtils
{
	public static string GetSnuggleCharacterName(int style)
	{
		return "Snuggle " + (style + 1);
	}

	public static string GetBabyName(int style)
	{
		return "Baby " + (style + 1);
	}
}
