/*
 * Plain record pairing an achievement's service id with unlocked and incremental flags, filled in
 * by GPGManager.
 */
using UnityEngine;

public class AchievementData
{

	public string id;
	public bool unlocked;
	public bool incremental;

	public AchievementData (string idAchievement, bool isUnlocked, bool isIncremental)
	{
		id = idAchievement;
		unlocked = isUnlocked;
		incremental = isIncremental;
	}
}
