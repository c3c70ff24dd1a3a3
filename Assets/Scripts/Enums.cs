using UnityEngine;

/// <summary>
/// Possible aspect ratios values, stored with a multiplier-ten system
/// </summary>
public enum AspectRatios
{
	// 4:3
	// iPad
	fourByThree = 43, 
	
	// 16:9
	// Widescreen displays
	sixteenByNine = 169, 
	
	// 16:10
	// iPhone, iPhone 3GS, iPhone 4, iPhone 4S, iPod touch
	sixteenByTen = 1610
}

public enum HighlightType
{
	None, 
	Circle, 
	RoundedRect
}

/// <summary>
/// Front and Back are separate bits and All is their union (1 | 2 = 3), so a test like (type &amp;
/// Front) != 0 also holds for All.
/// </summary>
public enum JWheelType
{
	Front = 1, 
	Back = 2, 
	All = 3
}
/// <summary>
/// None is 0, the default value, and is what calculatedPlatform holds until the platform has been
/// calculated.
/// </summary>
public enum Platform
{
	None, 
	
	/// <summary>
	/// iOS iPhone and iPod touch devices older than the iPhone4 (256MB of RAM).
	/// </summary>
	iPhone, 
	
	/// <summary>
	/// Web player browser plugin on desktop device.
	/// </summary>
	WebPlayer, 
	
	/// <summary>
	/// iPad tablet device. This has a 4:3 aspect ratio.
	/// </summary>
	iPad, 
	
	/// <summary>
	/// iPhone4, iPhone4s, iPod touch 5th generation. All devices with 512MB of RAM AND screen res of 640x960.
	/// </summary>
	iPhoneRetina, 
	
	/// <summary>
	/// Standalone desktop. This may be OSX or PC.
	/// </summary>
	Standalone, 
	
	/// <summary>
	/// Wildcard default.
	/// </summary>
	All, 
	
	/// <summary>
	/// iPhone5 device: indicates a 16:9 aspect ratio
	/// </summary>
	iPhone5
}
