// Stand-in for Steamworks (the Steam client): there is no Steam client here, so no overlay opens.
namespace Steamworks
{
	public static class SteamUserStats
	{
		public static void ViewLeaderboard()
		{
			UnityEngine.Debug.Log("Steam overlay is not available: no leaderboard shown");
		}
	}
}
