/// <summary>
/// Shared key strings for stored settings, so each reader and writer of a setting uses one
/// spelling; the callers shown pass them to PlayerPrefs, where changing a value would leave data
/// stored under the old string unread.
/// </summary>
public class PrefKeys
{
	public const string playerPoints = "playerPoints";
	/// <summary>
	/// The two prefixes already differ at their second character, so keys that begin with one can
	/// never equal keys that begin with the other.
	/// </summary>
	public const string levelPrefPrefix = "_level";
	public const string custLevelPrefix = "_custom";
	/// <summary>
	/// The stored string here is LastEditedLevel, without the ID of the constant name, so searching
	/// saved data needs the value, not the name.
	/// </summary>
	public const string lastEditedLevelID = "LastEditedLevel";
	public const string lastPlayedGameLevel = "LastPlayedGameLevel";
	/// <summary>
	/// These three option keys store shorter strings than their constant names: music, snuggle and
	/// gameCenter.
	/// </summary>
	public const string musicEnabled = "music";
	public const string snuggleEnabled = "snuggle";
	public const string gameCenterEnabled = "gameCenter";
	/// <summary>
	/// TutorialEndGameHandler reads this with a default of 0 and writes 1; only the value 1 counts
	/// as completed there.
	/// </summary>
	public const string tutorialCompleted = "tutorialCompleted";
	public const string numTimesEnteredLevelEditorScene = "numTimesEnteredLevelEditorScene";
	public const string numTimesEnteredLevelEditorMenuLS = "numTimesEnteredLevelEditorMenuLS";
	public const string customLevelID = "customLevelID";
	public const string jumpToLevelSelect = "jumpToLevelSelect";
	public const string safariWarning = "safariWarning";
	public const string numTimesUntilShowRating = "numTimesUntilShowRating";
	public const string firstLoadHappened = "firstLoadHappened";
	/// <summary>
	/// A separate key from firstLoadHappened, so each can be set or cleared without the other.
	/// </summary>
	public const string v15firstLoadHappened = "v15firstLoadHappened";
	public const string numTimesLaunched = "numTimesLaunched";
	public const string levelSelectTutorialShown = "levelSelectTutorialShown";
	public const string levelPortalTutorialShown = "levelPortalTutorialShown";
	public const string gcAchievementDelayID = "gcAchievementDelayID";
	public const string gcAchievementDelayVal = "gcAchievementDelayVal";
	public const string previousPrefsCleared = "previousPrefsCleared";
	public const string levelLobbyUsername = "levelLobbyUsername";
	public const string levelLobbyUserID = "levelLobbyUserID";
	/// <summary>
	/// Unlike the two keys above, the stored string lacks the levelLobby part of the constant name.
	/// </summary>
	public const string levelLobbyGCUsernameSuffix = "gcUsernameSuffix";
	public const string playerRatingPrefix = "playerRating";
	/// <summary>
	/// PressSpace and TutorialBubble read this as an int and cast it to
	/// InputEmulator.OverrideTouchType; with nothing stored, GetInt returns 0.
	/// </summary>
	public const string editorPlatformOverride = "editorPlatformOverride";
	public const string hasSeenRatingArea = "hasSeenRatingArea";
	public const string everyplayActive = "everyplayActive";
	/// <summary>
	/// Purchase keys and the enabledDlc keys further down are separate strings, so a purchase and
	/// its enabled state are stored apart.
	/// </summary>
	public const string dlcZooTruckPurchased = "dlcZooTruckPurchased";
	public const string dlcLevelsUnlockedPurchased = "dlcLevelsUnlockedPurchased";
	public const string dlcLevPack1Purchased = "dlcLevPack1Purchased";
	public const string dlcLevPack2Purchased = "dlcLevPack2Purchased";
	public const string dlcFreezeTime = "dlcFreezeTime";
	public const string dlcNumUpPowerupsLeft = "dlcNumUpPowerupsLeft";
	public const string carMaterialNumber = "carMaterialNumber";
	public const string indieSupporter = "indieSupporter";
	public const string solidSupporter = "solidSupporter";
	public const string hardcoreSupporter = "hardcoreSupporter";
	public const string dlcZebraTruckPurchased = "dlcZebraTruckPurchased";
	public const string dlcLeopardTruckPurchased = "dlcLeopardTruckPurchased";
	public const string dlcHippieTruckPurchased = "dlcHippieTruckPurchased";
	public const string dlcDragonTruckPurchased = "dlcDragonTruckPurchased";
	public const string dlcStarsTruckPurchased = "dlcStarsTruckPurchased";
	public const string dlcFireTruckPurchased = "dlcFireTruckPurchased";
	public const string dlcHolidayTruckPurchased = "dlcHolidayTruckPurchased";
	public const string dlcCharacters1Purchased = "dlcCharacters1Purchased";
	public const string dlcUKTruckPurchased = "dlcUKTruckPurchased";
	public const string dlcIndiaTruckPurchased = "dlcIndiaTruckPurchased";
	public const string dlcFranceTruckPurchased = "dlcFranceTruckPurchased";
	public const string dlcGermanyTruckPurchased = "dlcGermanyTruckPurchased";
	public const string enabledDlcCharacters1 = "enabledDlcCharacters1";
	public const string dlcCharactersBronyPurchased = "dlcCharactersBronyPurchased";
	public const string enabledDlcCharactersBrony = "enabledDlcCharactersBrony";
	public const string dlcJackLumberPurchased = "dlcJackLumberPurchased";
	public const string enabledDlcJackLumber = "enabledDlcJackLumber";
	public const string hasSeenDLCMenu2 = "hasSeenDLCMenu2";
	public const string hasSeenEveryplay = "hasSeenEveryplay";
	public const string priorOwner = "priorOwner";
	public const string ownershipCheckOccurred = "ownershipCheckOccurred";
	public const string lastNewsSeen = "lastNewsSeen";
	/// <summary>
	/// The only char member; every other constant here is a string.
	/// </summary>
	public const char prefDelimiter = '%';
}
