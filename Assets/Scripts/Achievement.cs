/*
 * Declares only fields: display objects, two float positions, an in-progress flag, a queue of
 * AchievementTypes and a static singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class Achievement : MonoBehaviour
{
	private GameObject achievementPlane;
	public TextMesh achievementText;
	private float downPos;
	private float upPos;
	private bool achievementDisplayInProgress;
	private List<AchievementTypes> queuedAchievements;
	public static Achievement singleton;
}
