/*
 * Wraps Google Play Games sign-in, leaderboards and achievements in static calls keyed by the
 * game's own enums. Awake fills the enum-to-service-id tables and starts a sign-in, and Start
 * activates the Play Games platform and tries again. The reporting calls do nothing unless the
 * local user is signed in, while the show calls start a sign-in instead. Confirmed achievement
 * reports are mirrored into AchievementsUnlockedDict, and a shared status flag keeps Authenticate
 * to one pending request.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using System;
using System.Collections.Generic;

public class GPGManager : MonoBehaviour
{

	static System.Action<IAchievement[]> LoadAchievementsCallback;
	static System.Action<bool> ShowAchievementsUICallback;
	static System.Action<bool> resetAchievementsCallback;
	static System.Action<bool> unlockAchievementCallback;

	static GPGManager GPGInstance = new GPGManager ();
	/// <summary>
	/// LoggingIn while a sign-in request is outstanding; set back to Idle inside that request's
	/// callback.
	/// </summary>
	static Type_PlayService_Status typePlayServiceStatus = Type_PlayService_Status.Idle;

	public static Dictionary<Type_LeaderBoards, string> LeaderboardsDict = new Dictionary<Type_LeaderBoards, string> ();
	public static Dictionary<Type_Achievements, AchievementData> AchievementsDict = new Dictionary<Type_Achievements, AchievementData> ();
	/// <summary>
	/// Unlock cache keyed by service id, not by enum. It is filled by UpdateAchievements and by
	/// successful reports, and Awake does not clear it.
	/// </summary>
	public static Dictionary<string, bool> AchievementsUnlockedDict = new Dictionary<string, bool> ();

	void Awake ()
	{
		if (GPGInstance != null) {
			Debug.LogError ("Multiple instances of GPG!");
		}
		GPGInstance = this;

		// Clearing first lets a repeated Awake refill the static tables instead of Add throwing on
		// duplicate keys.
		LeaderboardsDict.Clear ();
		AchievementsDict.Clear ();
		LeaderboardsDict.Add (Type_LeaderBoards.Stage1, "CgkI_q-_p70KEAIQBg");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage1B, "CgkI_q-_p70KEAIQBw");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage2, "CgkI_q-_p70KEAIQCA");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage2B, "CgkI_q-_p70KEAIQCQ");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage3, "CgkI_q-_p70KEAIQCg");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage3B, "CgkI_q-_p70KEAIQCw");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage4, "CgkI_q-_p70KEAIQDA");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage4B, "CgkI_q-_p70KEAIQDQ");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage5, "CgkI_q-_p70KEAIQDg");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage5B, "CgkI_q-_p70KEAIQDw");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage6, "CgkI_q-_p70KEAIQEA");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage6B, "CgkI_q-_p70KEAIQEQ");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage7, "CgkI_q-_p70KEAIQEg");
		LeaderboardsDict.Add (Type_LeaderBoards.Stage7B, "CgkI_q-_p70KEAIQEw");

		// The third argument sets the incremental flag; this class stores both flags but never
		// reads them.
		AchievementsDict.Add (Type_Achievements.TwoInARow, new AchievementData ("CgkI_q-_p70KEAIQBQ", false, false));
		AchievementsDict.Add (Type_Achievements.WelcomeOnBoard, new AchievementData ("CgkI_q-_p70KEAIQBA", false, false));
		AchievementsDict.Add (Type_Achievements.RookieAce, new AchievementData ("CgkI_q-_p70KEAIQAw", false, false));
		AchievementsDict.Add (Type_Achievements.BookWorm, new AchievementData ("CgkI_q-_p70KEAIQAg", false, false));
		AchievementsDict.Add (Type_Achievements.OnHolidays, new AchievementData ("CgkI_q-_p70KEAIQAQ", false, false));
		AchievementsDict.Add (Type_Achievements.Hacker, new AchievementData ("CgkI_q-_p70KEAIQFA", false, true));
		AchievementsDict.Add (Type_Achievements.AlwaysUpNeverDown, new AchievementData ("CgkI_q-_p70KEAIQFQ", false, false));
		AchievementsDict.Add (Type_Achievements.LaserShot, new AchievementData ("CgkI_q-_p70KEAIQFg", false, false));
		AchievementsDict.Add (Type_Achievements.GuidedMissile, new AchievementData ("CgkI_q-_p70KEAIQFw", false, false));
		AchievementsDict.Add (Type_Achievements.MultiMissile, new AchievementData ("CgkI_q-_p70KEAIQGA", false, false));
		AchievementsDict.Add (Type_Achievements.MasterTheBasics, new AchievementData ("CgkI_q-_p70KEAIQGQ", false, true));
		AchievementsDict.Add (Type_Achievements.LaserSurgery, new AchievementData ("CgkI_q-_p70KEAIQGg", false, true));
		AchievementsDict.Add (Type_Achievements.TheRocketer, new AchievementData ("CgkI_q-_p70KEAIQGw", false, true));
		AchievementsDict.Add (Type_Achievements.RainOfDoom, new AchievementData ("CgkI_q-_p70KEAIQHA", false, true));
		AchievementsDict.Add (Type_Achievements.IHadItUnderControl, new AchievementData ("CgkI_q-_p70KEAIQHQ", false, false));
		AchievementsDict.Add (Type_Achievements.Cinderella, new AchievementData ("CgkI_q-_p70KEAIQHg", false, false));
		AchievementsDict.Add (Type_Achievements.LightSpeed, new AchievementData ("CgkI_q-_p70KEAIQHw", false, false));
		AchievementsDict.Add (Type_Achievements.Freeze, new AchievementData ("CgkI_q-_p70KEAIQIA", false, false));
		AchievementsDict.Add (Type_Achievements.YouCanHide, new AchievementData ("CgkI_q-_p70KEAIQIQ", false, false));
		// This sign-in runs before Start activates PlayGamesPlatform; Start's second call returns
		// early if this one is still pending.
		Authenticate ();
	}

	/// <summary>
	/// The cache is filled later, inside the platform callback, by copying each returned
	/// achievement's completed flag under its id. An empty result leaves the cache unchanged.
	/// </summary>
	public static void UpdateAchievements ()
	{
		if (Social.localUser.authenticated) {
			Social.Active.LoadAchievements ((IAchievement[] achievements) => {
				if (achievements.Length > 0) {
					foreach (IAchievement achievement in achievements)
						AchievementsUnlockedDict [achievement.id] = achievement.completed;
				}
			});
		}
	}

	void Start ()
	{
		PlayGamesPlatform.Activate ();
		Authenticate ();
	}

	public static void ResetAllAchievements ()
	{
		if (Social.localUser.authenticated) {
			UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ResetAllAchievements ((bool success) => {
				if (success) {
				}
			});
		}
	}

	public static void ShowAchievements ()
	{
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		} else {
			Authenticate ();
		}
	}

	public static void ShowLeaderboard (Type_LeaderBoards lBoard)
	{
		if (Social.localUser.authenticated) {
			// Indexing the table directly throws KeyNotFoundException for an enum value with no
			// registered id.
			PlayGamesPlatform.Instance.ShowLeaderboardUI (LeaderboardsDict [lBoard]);
		} else {
			Authenticate ();
		}
	}

	public static void ShowLeaderboard ()
	{
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI ();
		} else {
			Authenticate ();
		}
	}

	public static void SubmitScore (Type_LeaderBoards leaderboardReference, float scoreToSubmit)
	{
		if (Social.localUser.authenticated) {
			// The score is floored before reporting, so 12.9 is sent as 12 and -0.5 as -1.
			Social.ReportScore (Mathf.FloorToInt (scoreToSubmit), LeaderboardsDict [leaderboardReference], (bool success) => {
				if (success) {
				}
			});
		}
	}

	/// <summary>
	/// Reports 100 percent progress and marks the id unlocked in the cache only when the callback
	/// confirms success.
	/// </summary>
	public static void UnlockAchievement (Type_Achievements achievementToUnlock)
	{
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ReportProgress (AchievementsDict [achievementToUnlock].id, 100, (bool success) => {
				if (success) {
					AchievementsUnlockedDict [AchievementsDict [achievementToUnlock].id] = true;
				}
			});
		}
	}

	/// <summary>
	/// Progress is sent unchanged; on success the cache stores whether it reached 100, so 60 writes
	/// false and 100 writes true.
	/// </summary>
	public static void ReportAchievement (Type_Achievements achievementToUnlock, float progress)
	{
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ReportProgress (AchievementsDict [achievementToUnlock].id, progress, (bool success) => {
				if (success) {
					AchievementsUnlockedDict [AchievementsDict [achievementToUnlock].id] = progress >= 100;
				}
			});
		}
	}

	/// <summary>
	/// Adds step to an incremental achievement. On success the whole cache is reloaded, because the
	/// callback alone does not say whether the goal was reached.
	/// </summary>
	public static void UnlockAchievement (Type_Achievements achievementToUnlock, int step)
	{
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.IncrementAchievement (AchievementsDict [achievementToUnlock].id, step, (bool success) => {
				if (success) {
					UpdateAchievements ();
				}
			});
		}
	}

	/// <summary>
	/// Returns at once while a request is pending, so overlapping calls from Awake, Start and the
	/// show methods start only one sign-in. A user who is already signed in is left alone.
	/// </summary>
	public static void Authenticate ()
	{
		if (typePlayServiceStatus == Type_PlayService_Status.LoggingIn) {
			return;
		}

		if (!Social.localUser.authenticated) {
			typePlayServiceStatus = Type_PlayService_Status.LoggingIn;
			Social.localUser.Authenticate ((bool success) => {
				typePlayServiceStatus = Type_PlayService_Status.Idle;
				if (success) {
					Resources.UnloadUnusedAssets ();
				} else {
					// Each failed attempt instantiates a new GPGLoginRetryCanvas prefab loaded
					// from Resources.
					Instantiate (Resources.Load ("GPGLoginRetryCanvas"));
				}
			});
		}
	}
}
