/// <summary>
/// Possible save strategies for an achievement (or any other generic parameter type)
/// </summary>
public enum AchievementSaveStyles
{
	Additive,
	Subtractive,
	IfHigher
}
/// <summary>
/// Members take implicit values 0 to 13 in declared order; inserting or reordering changes any
/// stored integer form.
/// </summary>
public enum AchievementTypes
{
	fuzzyCatchAchievement,
	fuzzyCatchAchievement10,
	fuzzyCatchAchievement50,
	fuzzyCatchAchievement200,
	flipAchievement,
	longWheelieAchievement,
	massacreAchievement,
	highFlier,
	fuzzyRun,
	medals50Achievement,
	medals100Achievement,
	medalsAllAchievement,
	createLevelAchievement,
	submitLevelAchievement
}
