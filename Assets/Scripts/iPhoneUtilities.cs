using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// The extern methods bind to "__Internal", meaning functions linked into the iOS app binary
/// itself; on other platforms those symbols are absent, so calling them fails at runtime. Native
/// code calls back via SendMessage, so the callback methods must stay public, keep their names and
/// take a single string.
/// </summary>
public class iPhoneUtilities : MonoBehaviour
{
	/// <summary>
	/// Starts false; other scripts can read it to tell whether a native alert is open.
	/// </summary>
	public bool alertBeingShown = false;
	
	/// <summary>
	/// 0 == Charge achievement message
	/// </summary>
	public int alertType = 0;
	
	/// <summary>
	/// Defines a function to be called from another language, in this case
	/// and OBJ-C function.  Must use the EntryPoint attribute to denote the name.
	/// </summary>
	[DllImport("__Internal", EntryPoint="ext_ShowAlert")]
	static extern void ext_ShowAlert(int type);
	
	/// <summary>
	/// Defines an OBJ-C function that communicates with Apple's Game Center API to push up the 
	/// Game Center screen.
	/// </summary>
	[DllImport("__Internal", EntryPoint="ext_LaunchGameCenter")]
	static extern void ext_LaunchGameCenter();
	
	/// <summary>
	/// Singleton lets us have other scripts call FUNCTIONS on this script, using
	/// Unity's Send Message paradigm (if set in Game Center class it uses UIAlert callbacks, but they do NOT reliably
	/// work between multiple views.  Even Butt Explode uses this method for calling game center).
	/// Shouldn't be an issue to have multiple methods tha call Unity's SendMessage when implementing in XCode.
	/// </summary>
	private static iPhoneUtilities singleton;
	
	/// <summary>
	/// Pop up one of the possible alert views
	/// </summary>
	public void ShowAlertOfType(int type)
	{
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake ()
	{
	}
	
	/// <summary>
	/// If Alert View was closed by pressing ok.
	/// </summary>
	public void AlertViewCanceled(string message)
	{
	}
	
	/// <summary>
	/// If Alert View was closed by pressing ok.
	/// </summary>
	public void DidDismissWithButtonIndex(string message)
	{
	}
}
