// Job 2: the Play Games services in the main menu (sign-in, achievements, leaderboards).
using UnityEngine;
using Xunit;
using static Game;

public class PlayGamesTests
{
	static string Id(Type_Achievements a) { return GPGManager.AchievementsDict[a].id; }

	const string Canvas = "GPGLoginRetryCanvas(Clone)";

	static readonly string[] AllBought = {
		"EntertainmentGEOUnlock1=1", "EntertainmentGEOUnlock2=1", "EntertainmentARMarkerUnlock1=1",
		"EntertainmentARMarkerUnlock2=1", "EntertainmentARBattleUnlock1=1", "EntertainmentARBattleUnlock2=1",
		"holoUnlockedBaseSTR0=1", "holoUnlockedBaseSTR1=1", "holoUnlockedBaseSTR2=1" };

	[Fact]
	public void SignedInThePlayerGetsTheMenuAchievementsAndSeesThem()
	{
		Start("MainMenu", AllBought);
		Do("gyro on", "level MainMenu", "wait 2.5");
		AssertSaw("Play Games: signed in");
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.WelcomeOnBoard));
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		Do("wait 2", "click GPGManager ShowAchievements", "click GPGManager ShowLeaderboard");
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.BookWorm));
		AssertSaw("  " + Id(Type_Achievements.BookWorm) + ": unlocked");
		AssertSaw("Leaderboards: no scores");
		Assert.Null(EngineHost.Find(Canvas));
	}

	[Fact]
	public void OneItemOrHologramMissingGivesNeitherAchievement()
	{
		Start("MainMenu", AllBought);
		Do("prefs EntertainmentARBattleUnlock2 0", "prefs holoUnlockedBaseSTR1 0", "gyro on", "level MainMenu", "wait 5");
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.WelcomeOnBoard));
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.BookWorm));
	}

	[Fact]
	public void IncrementsAddStepsProgressStaysLockedAndTheBestScoreIsKept()
	{
		Start("MainMenu");
		Do("gyro on", "level MainMenu");
		GPGManager.UnlockAchievement(Type_Achievements.Hacker, 1);
		GPGManager.UnlockAchievement(Type_Achievements.Hacker, 1);
		GPGManager.ReportAchievement(Type_Achievements.Freeze, 40);
		GPGManager.SubmitScore(Type_LeaderBoards.Stage2, 120.7f);
		GPGManager.SubmitScore(Type_LeaderBoards.Stage2, 80);
		Do("click GPGManager ShowAchievements", "click GPGManager ShowLeaderboard Stage2");
		AssertSaw("  " + Id(Type_Achievements.Hacker) + ": locked, 2 steps");
		AssertSaw("  " + Id(Type_Achievements.Freeze) + ": locked, 40%");
		AssertSaw("Leaderboard " + GPGManager.LeaderboardsDict[Type_LeaderBoards.Stage2] + ": best 120");
	}

	[Fact]
	public void RefusedSignInReportsNothingAndTheRetryCanvasSignsInOrGoes()
	{
		Start("MainMenu", AllBought);
		Do("signin refuse", "gyro on", "level MainMenu", "wait 5");
		AssertSaw("Play Games: sign-in refused");
		AssertNotSaw("Achievement unlocked");
		Do("click " + Canvas + " IgnoreLogin");
		Assert.Null(EngineHost.Find(Canvas));
		Do("click GPGManager ShowAchievements");
		AssertNotSaw("Achievements:");
		Assert.NotNull(EngineHost.Find(Canvas));
		Do("signin accept", "click " + Canvas + " RetryLogin");
		AssertSaw("Play Games: signed in");
		Assert.Null(EngineHost.Find(Canvas));
	}

	[Fact]
	public void ASecondMainMenuFailsInAwakeButStillSignsIn()
	{
		Start("MainMenu");
		Do("signin refuse", "gyro on", "level MainMenu", "signin accept", "wait 1");
		AssertSaw("ArgumentException: An item with the same key has already been added");
		AssertSaw("Play Games: signed in");
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.WelcomeOnBoard));
	}
}
