using System.Collections.Generic;
using Snuggle;
using UnityEngine;

public class SteamGamer
{
	public ulong SteamID;
}

public class SteamLeaderboards : MonoBehaviour
{
	private class ScoreReport
	{
		public int score;
		public string leaderboardName;
		/// <summary>
		/// Holds one pending score until the leaderboard server can take it.
		/// </summary>
		public ScoreReport(int score, string leaderboardName)
		{
			this.score = score;
			this.leaderboardName = leaderboardName;
		}
	}
	
	private const string communityGameName = "SnuggleTruck";
	/// <summary>
	/// Format placeholders: {0} is a profile id and {1} the game name.
	/// </summary>
	private const string achievementURLBase = "http://steamcommunity.com/profiles/{0}/stats/{1}/";
	//the leadeboard that is to be shown next
	private string leaderboardToShow = null;
	//whether we are waiting to show the leaderboard
	private bool waitingToShowLeaderboard = false;
	//pending timer to cancel leaderboards delegate
	private bool cancelTimerActive = false;
	//scores to be reported to the leaderboard as soon as we connect to the server
	private List<ScoreReport> scoresToReport;
	//the index boundary to know what we're viewing right now
	private int startRange;
	private int endRange;
	
	//the singleton instance
	private static SteamLeaderboards singleton;
	
	private void Awake()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	private void LeaderboardFound(string foundLeaderboardName, bool success)
	{
		// The leaderboard is shown only if this result matches the one last requested, the lookup
		// succeeded and a display is still awaited; stale or failed lookups are ignored.
		if ((foundLeaderboardName == leaderboardToShow) && success == true && waitingToShowLeaderboard == true)
		{
			//now we can display the leaderboard to the user
			Steamworks.SteamUserStats.ViewLeaderboard();
			// Cleared so a later lookup result for the same board does not open it again.
			waitingToShowLeaderboard = false;
		}
	}
	
	private void LeaderboardEntriesDownloaded(string leaderboardName, string leaderboardEntries)
	{
	}
	
	public void ShowLeaderboard(string leaderboardName)
	{
	}
	
	public void ShowNext10Scores()
	{
	}
	
	public void ShowPrevious10Scores()
	{	
	}
	
	public void CloseLeaderboardDisplay()
	{
	}
	
	public void ShowAchievements()
	{
	}
	
	public void ReportScore(int score, string leaderboardName)
	{
	}
}
