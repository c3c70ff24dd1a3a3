using System.IO;

public static class Extensions
{
	/// <summary>
	/// Extension method, so it is called as source.CopyTo(target).
	/// </summary>
	public static void CopyTo(this DirectoryInfo source, DirectoryInfo target)
	{
	}
}
