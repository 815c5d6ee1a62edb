// The training stage.
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class TrainingStageTests
{
	/// <summary>
	/// Achievement id checked as never shown over two wins of one stage.
	/// </summary>
	const string YouCanHide = "CgkI_q-_p70KEAIQIQ";

	/// <summary>The stage of that wave (index from 0), as the wave room leaves it in the static before loading it.</summary>
	static void Stage(int wave)
	{
		// The static is set in setup, after the statics are reset and before the level loads, so
		// the stage reads the wave index as an earlier room would have left it.
		Start(() => BasicTrainingStaticData.waveIndex = wave, "BasicTraining");
		// One frame lets the stage run its first update before the test acts.
		Do("frames 1");
	}

	static void KillAll(string enemy)
	{
		while (EngineHost.Find(enemy) != null) Do("click " + enemy + " SetDamage 10");
	}

	/// <summary>
	/// Looked up on each use, so it refers to the controller of the level loaded last.
	/// </summary>
	static GameController Controller { get { return Find<GameController>("GameController"); } }

	[Fact]
	public void WaveOneIsWonByLookingAtEachOrb()
	{
		Stage(0);
		Do("wait 6");
		// Up to 40 gazes of 3 s each, until no OrbeType1 clone is left.
		for (int i = 0; i < 40 && EngineHost.Find("OrbeType1(Clone)") != null; i++) Do("look OrbeType1(Clone)", "wait 3");
		// Opening the leaderboard and achievements writes their state to the screen for the checks
		// below.
		Do("wait 3", "click GPGManager ShowLeaderboard Stage1", "click GPGManager ShowAchievements");
		// Wave 0 scores 1500 and pays 1 credit, unlocking stages 1 and 2; the best score reaches
		// the leaderboard and one achievement shows 15 steps.
		AssertSaw("NewScore: +200");
		AssertSaw("TotalScore: Score: 1500");
		Assert.Equal(1, Pref("CreditsAvailable"));
		Assert.Equal(1, Pref("BTStageUnlocked1"));
		Assert.Equal(1, Pref("BTStageUnlocked2"));
		foreach (string line in new[] { "Wave: 1", "OldCredits: 0", "Reward: +1", "TotalCredits: 1", "FinalScore: 0001500", "Leaderboard CgkI_q-_p70KEAIQBg: best 1500", "CgkI_q-_p70KEAIQGQ: locked, 15 steps" })
			AssertSaw(line);
		Assert.True(EngineHost.Find("NewRecord").activeSelf && EngineHost.Find("VictoryPanel").activeSelf);
		// Looking at Continue for 5 s returns to the training room.
		Do("look ContinueButton", "wait 5");
		AssertSaw("Level loaded: TrainingRoom");
	}

	[Fact]
	public void TimeAttackAddsTheSecondsLeftToTheScoreButNotToTheRecord()
	{
		// Wave 1 adds time: 2000 for shots plus 98 seconds left gives 2098, but the saved top
		// score stays 2000.
		Stage(1);
		Do("wait 6");
		KillAll("OrbeType1(Clone)");
		Do("wait 3");
		AssertSaw("ShootingScore: 2000");
		AssertSaw("TimeScore: 98");
		AssertSaw("FinalScore: 0002098");
		Assert.Equal(2000f, PlayerPrefs.GetFloat("BasicTrainingTopScore1"));
	}

	[Fact]
	public void TargetRestrictionFailsOnTooManyWrongKillsAndWinsOnTheRightOnes()
	{
		// The mission rules are overwritten after load: orbe2 is the target, two kills are needed
		// and one wrong kill is allowed.
		Stage(5);
		GameController.typeGameplay = Type_Mission.targetsRestriction;
		GameController.enemyToDestroy = Type_Enemy.orbe2;
		Controller.restrictedEnemiesToTakeDown = 2;
		Controller.maxAllowedFails = 1;
		// One wrong kill and then two right ones win; the wrong kill scores -100 and the reward is
		// 6 credits.
		Do("click OrbeType1(Clone) SetDamage 10", "click OrbeType2(Clone) SetDamage 10", "click OrbeType2(Clone) SetDamage 10", "wait 3");
		AssertSaw("NewScore: +-100");
		AssertSaw("Reward: +6");

		// Start writes a fresh prefs file, so the first run's credits are gone; here two wrong
		// kills exceed the one allowed, and the mission fails and pays nothing.
		Stage(5);
		GameController.typeGameplay = Type_Mission.targetsRestriction;
		GameController.enemyToDestroy = Type_Enemy.orbe2;
		Controller.maxAllowedFails = 1;
		Do("click OrbeType1(Clone) SetDamage 10", "click OrbeType1(Clone) SetDamage 10", "wait 3");
		AssertSaw("DefeatReason: MISSION FAILED");
		Assert.Equal(0, Pref("CreditsAvailable"));
	}

	[Fact]
	public void AMultiMissileSalvoCountsAMultiHitAndTheChallengeNeedsThem()
	{
		Stage(10);
		MissileBehaviour.maxNoise = 0; // the salvo flies straight at the sixth orb, which is near
		Do("wait 6");
		// 32 gazes in one instant at the sixth type-2 orb; after the 8 s wait the salvo counts one
		// multi-hit.
		for (int i = 0; i < 32; i++) Do("look OrbeType2(Clone)#6");
		Do("wait 8");
		Assert.Equal(1, GameController.multiHits);

		// Wave 0 as a multi-hit challenge needing 1: it fails with 0 counted and is won with 1.
		Stage(0);
		GameController.typeGameplay = Type_Mission.multiHitChallenge;
		GameController.minMultHitsNumber = 1;
		GameController.multiHits = 0;
		KillAll("OrbeType1(Clone)");
		Do("wait 3");
		AssertSaw("DefeatReason: MISSION FAILED");

		Stage(0);
		GameController.typeGameplay = Type_Mission.multiHitChallenge;
		GameController.minMultHitsNumber = 1;
		GameController.multiHits = 1;
		KillAll("OrbeType1(Clone)");
		Do("wait 3");
		Assert.True(EngineHost.Find("VictoryPanel").activeSelf);
	}

	[Fact]
	public void AnOrbScoresByWhatItIsDoing()
	{
		Stage(0);
		// The same orb type is killed three ways, plain, after PerformShoot and during
		// ShootToPlayers, with a wait after each kill so the next clone is found; the kills give
		// 100, 200 and 50, 350 in all.
		Do("look away", "click OrbeType1(Clone) SetDamage 10", "wait 2.5", "click OrbeType1(Clone) PerformShoot", "click OrbeType1(Clone) SetDamage 10", "wait 2.5");
		Do("click OrbeType1(Clone) ShootToPlayers", "wait 3.5", "click OrbeType1(Clone) SetDamage 10", "wait 3");
		AssertSaw("NewScore: +100");
		AssertSaw("NewScore: +200");
		AssertSaw("NewScore: +50");
		AssertSaw("TotalScore: Score: 350");
	}

	[Fact]
	public void ShotsDropTheShieldItReloadsAndAtZeroThePlayerExplodes()
	{
		Stage(4);
		// Raised so the orb does not fire at the player by itself; only the clicked Shoot reaches
		// the shield.
		OrbeType2SubControl.minSecondsToShootPlayer = 1000;
		ShieldControl shield = Find<ShieldControl>("Shield");
		// 20 s after the shot the shield is back up at a life of 5.
		Do("click OrbeType2(Clone) Shoot", "wait 20");
		AssertSaw("Sound ShieldUp0");
		Assert.Equal(5f, shield.shieldLife);
		Assert.False(EngineHost.Find("ShieldBar5").GetComponent<UnityEngine.UI.Image>().enabled);
		// Two hits in the same instant lower the life by only 1, to 4.
		Do("click Shield SetDamage 1", "click Shield SetDamage 1");
		Assert.Equal(4f, shield.shieldLife);
		AssertSaw("Sound ShieldHit0");
		// 46 s later the shield has reloaded to 5.
		Do("wait 46");
		Assert.Equal(5f, shield.shieldLife);
		// Five hits 2 s apart do not kill the player; the sixth does.
		for (int i = 0; i < 5; i++) Do("click Shield SetDamage 1", "wait 2");
		AssertNotSaw("PlayerExplosion");
		Do("click Shield SetDamage 1", "wait 3");
		AssertSaw("Sound PlayerExplosion");
		AssertSaw("DefeatReason: MISSION FAILED");
	}

	[Fact]
	public void AType2OrbShootsAgainAfterItsShot()
	{
		Stage(4);
		// Every orb may shoot each second with no random extra, and god mode keeps the player
		// alive for the whole 60 s.
		OrbeType2SubControl.minSecondsToShootPlayer = 1;
		OrbeType2SubControl.rndSecondsToShootPlayer = 0;
		Find<ShieldControl>("Shield").godMode = true;
		int orbs = 0;
		while (EngineHost.Find("OrbeType2(Clone)#" + (orbs + 1)) != null) orbs++;
		Do("look away", "wait 60");
		// More alerts than orbs means at least one orb fired a second time.
		Assert.True(EngineHost.Lines.Count(l => l.Contains("Sound Orb2Alert")) > orbs, orbs + " orbs");
	}

	[Fact]
	public void ADiamondAimedASecondTimeTurnsSmoothly()
	{
		Stage(8);
		// Aimed at the player, then 3 s later at OrbSpawn; right after the second aim it is not
		// yet facing the new target, so it turns rather than snaps.
		Do("click Diamond(Clone) Set Player", "wait 3", "click Diamond(Clone) Set OrbSpawn");
		Transform diamond = EngineHost.Find("Diamond(Clone)").transform;
		Quaternion target = Quaternion.LookRotation(EngineHost.Find("OrbSpawn").transform.position - diamond.position);
		// An absolute dot below 0.999 means the two rotations differ, with either sign of the
		// quaternion.
		Assert.True(Mathf.Abs(Quaternion.Dot(target, diamond.rotation)) < 0.999f);
	}

	[Fact]
	public void TimeOverEndsTheStageInDefeatByTime()
	{
		Stage(0);
		Find<ShieldControl>("Shield").godMode = true;
		// With god mode on, 124 s pass with no defeat; by 4 s later the timer reads 00:00 and the
		// stage has ended by time.
		Do("look away", "wait 124");
		AssertNotSaw("DefeatReason");
		Do("wait 4");
		AssertSaw("Big2: 00:00");
		AssertSaw("DefeatReason: TIME OVER");
	}

	[Fact]
	public void ABombDecodedByGazeSendsAWaveThatHurtsTheOrbs()
	{
		Stage(12);
		// After 49 s of gazing the bomb is not yet counted; by 53 s it is deactivated, one
		// achievement shows 1 step, and more than 10 enemies are gone.
		Do("look Bomb", "wait 49");
		Assert.Equal(0, Pref("bombsDeactivated"));
		int enemies = Controller.GetEnemiesLeft();
		Do("wait 4", "click GPGManager ShowAchievements");
		Assert.Equal(1, Pref("bombsDeactivated"));
		AssertSaw("CgkI_q-_p70KEAIQFA: locked, 1 steps");
		Assert.True(Controller.GetEnemiesLeft() < enemies - 10);
		AssertNotSaw("PlayerExplosion");
	}

	[Fact]
	public void ABombLeftAloneExplodesAndEndsTheStage()
	{
		Stage(12);
		Find<ShieldControl>("Shield").godMode = true;
		// The bomb has not blown after 153 s but does within 7 s more, and the player still
		// explodes although god mode is on.
		Do("look away", "wait 153");
		AssertNotSaw("BombBlast");
		Do("wait 7");
		AssertSaw("Sound BombBlast");
		AssertSaw("Sound PlayerExplosion");
		AssertSaw("DefeatReason: MISSION FAILED");
	}

	[Fact]
	public void TwoStagesInOneRunBothJudgeTheirOwnLastEnemy()
	{
		Stage(0);
		Do("wait 6");
		KillAll("OrbeType1(Clone)");
		// Looking at Retry and waiting 17 s reloads the same stage in the same run.
		Do("wait 3", "look RetryButton", "wait 5", "wait 12");
		AssertSaw("Level loaded: BasicTraining");
		KillAll("OrbeType1(Clone)");
		Do("wait 3");
		// One credit per win gives 2 after both wins, and the YouCanHide achievement never
		// appears.
		Assert.Equal(2, Pref("CreditsAvailable"));
		AssertNotSaw(YouCanHide);
	}
}
