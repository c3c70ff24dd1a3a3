/*
 * Holds state for reporting a score and achievements to Game Center, with an event that passes a
 * success flag once achievements are reported.
 */
using UnityEngine;

public class STGameCenterManager : MonoBehaviour
{
	public int score;
	public string leaderboardID;
	public string[] achievementsToReport;
	private bool reportingAchievements;
	private int achievementReportsObtained;
	public bool isWaitingForPlayerAuthentication;
	public static STGameCenterManager singleton;

	public delegate void AchievementsReportedHandler(bool success);

	public event AchievementsReportedHandler AchievementsReported;
}
