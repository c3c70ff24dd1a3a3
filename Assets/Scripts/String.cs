using System.Collections.Generic;

// Holds GLocale, the game's texts by language.
public static class String
{
	public static class GLocale
	{
		public static string language = "English";
		// The texts of each language by key; add a language's table to translate.
		public static Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();

		// The text for key in the current language, or the key itself where none exists.
		public static string GetText(string key)
		{
			Dictionary<string, string> table;
			string text;
			if(texts.TryGetValue(language, out table) && table.TryGetValue(key, out text))
				return text;
			return key;
		}
	}
}
