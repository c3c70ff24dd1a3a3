using UnityEngine;
using System.Collections.Generic; // For List

/// <summary>
/// The Utilities class contains a lot of general purpose
/// functions, that handle common game behaviors in an organized way.
/// </summary>
public class Utilities{
	/// <summary>
	/// This isn't used in the current version of the file.
	/// I'm using it as a development debug variable.
	/// </summary>
	public static bool usePlayerPrefForTesting = false;
	
	/// <summary>
	/// If the current aspect ratio is within 3% of these values,
	/// we'll use the associated platform to decide the aspect ratio.
	/// </summary>
	private const float ratioTolerance = 0.03f;
	
	/// <summary>
	/// Cached platform value calculated by GetPlatform().
	/// </summary>
	private static Platform calculatedPlatform = Platform.None;
	
	/// <summary>
	/// Tells us if we've calculated the platform yet or not.
	/// </summary>
	private static bool platformCalculated = false;
	
	/// <summary>
	/// All debug messages on web player release related to gameplay are sent to tracking.php (using WWW),
	/// which logs all this data to a file on the server. Log can be seen at webdebug.log
	/// </summary>
	/// <remarks>
	/// This has recently been deprecated.
	/// </remarks>
	public static void WebDebugLog(string log)
	{
	}
	
	/// <summary>
	/// Opens the url in the default browser.
	/// </summary>
	public static void GoToURL(string url)
	{
	}
	
	/// <summary>
	/// Opens the URL with modal dialog on standalone.
	/// </summary>
	/// <param name="url">URL.</param>
	public static void OpenURLWithModalDialogOnStandalone(string url)
	{
	}
	
	/// <summary>
	/// Sets the specified material's color.
	/// </summary>
	public static void SetMaterialColor(Material mat, float color)
	{
	}
	
	/// <summary>
	/// Sets the specified material's alpha color.
	/// </summary>
	public static void SetMaterialAlpha(Material mat, float alpha)
	{
	}
}
