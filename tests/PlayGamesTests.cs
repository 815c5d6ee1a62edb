// The Play Games services in the main menu (sign-in, achievements, leaderboards).
using UnityEngine;
using Xunit;
using static Game;

public class PlayGamesTests
{
	/// <summary>
	/// Reads the id from GPGManager's dictionary, so the asserts follow that table.
	/// </summary>
	static string Id(Type_Achievements a) { return GPGManager.AchievementsDict[a].id; }

	const string Canvas = "GPGLoginRetryCanvas(Clone)";

	/// <summary>
	/// Every entertainment unlock and every hologram set to 1; the tests expect both achievements
	/// with all of them and neither when one is cleared.
	/// </summary>
	static readonly string[] AllBought = {
		"EntertainmentGEOUnlock1=1", "EntertainmentGEOUnlock2=1", "EntertainmentARMarkerUnlock1=1",
		"EntertainmentARMarkerUnlock2=1", "EntertainmentARBattleUnlock1=1", "EntertainmentARBattleUnlock2=1",
		"holoUnlockedBaseSTR0=1", "holoUnlockedBaseSTR1=1", "holoUnlockedBaseSTR2=1" };

	[Fact]
	public void SignedInThePlayerGetsTheMenuAchievementsAndSeesThem()
	{
		Start(() => Do("gyro on"), "MainMenu", AllBought);
		// Sign-in is done by 2.5 s, but the achievements are reported only after 2 s more.
		Do("wait 2.5");
		AssertSaw("Play Games: signed in");
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		Do("wait 2", "click GPGManager ShowAchievements", "click GPGManager ShowLeaderboard");
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		AssertSaw("Achievement unlocked: " + Id(Type_Achievements.BookWorm));
		// Two leading spaces match an entry line of the listed achievements.
		AssertSaw("  " + Id(Type_Achievements.BookWorm) + ": unlocked");
		AssertSaw("Leaderboards: no scores");
		Assert.Null(EngineHost.Find(Canvas));
	}

	[Fact]
	public void OneItemOrHologramMissingGivesNeitherAchievement()
	{
		// Setup runs after Start has written AllBought, so these commands set one entertainment
		// item and one hologram back to 0.
		Start(() => Do("prefs EntertainmentARBattleUnlock2 0", "prefs holoUnlockedBaseSTR1 0", "gyro on"), "MainMenu", AllBought);
		Do("wait 5");
		AssertSaw("Play Games: signed in");
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.OnHolidays));
		AssertNotSaw("Achievement unlocked: " + Id(Type_Achievements.BookWorm));
	}

	[Fact]
	public void AScoreIsSubmittedRoundedDown()
	{
		Start(() => Do("gyro on"), "MainMenu");
		Do("frames 2");
		// 120.7 is reported as 120, rounded down rather than to the nearest.
		GPGManager.SubmitScore(Type_LeaderBoards.Stage2, 120.7f);
		AssertSaw("Score 120 reported to " + GPGManager.LeaderboardsDict[Type_LeaderBoards.Stage2]);
	}

	[Fact]
	public void RefusedSignInReportsNothingAndTheRetryCanvasFollowsThePadModeToThePrologue()
	{
		// There is no gyro command, so besides the refused sign-in the pad mode loads the
		// prologue.
		Start(() => Do("signin refuse"), "MainMenu", AllBought);
		Do("wait 5");
		AssertSaw("Level loaded: Prologue");
		AssertSaw("Play Games: sign-in refused");
		AssertNotSaw("Achievement unlocked");
		// IgnoreLogin closes the canvas; asking for achievements while signed out lists nothing
		// and brings the canvas back.
		Do("click " + Canvas + " IgnoreLogin");
		Assert.Null(EngineHost.Find(Canvas));
		Do("click GPGManager ShowAchievements");
		AssertNotSaw("Achievements:");
		Assert.NotNull(EngineHost.Find(Canvas));
		// Accepting before RetryLogin lets the retry sign in and close the canvas.
		Do("signin accept", "click " + Canvas + " RetryLogin");
		AssertSaw("Play Games: signed in");
		Assert.Null(EngineHost.Find(Canvas));
	}
}
