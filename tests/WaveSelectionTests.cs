// The wave room's panels, the wave lock, and the tutorial or the battle loaded for the wave picked.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class WaveSelectionTests
{
	/// <summary>
	/// Every test in this class passes these key=value settings to Start.
	/// </summary>
	const string MainRoomGreeted = "MainRoominitialSpeech=1", WavesIntroHeard = "MainRoomSpeech1=1", WaveRoomGreeted = "WaveRoominitialSpeech=1";

	[Fact]
	public void PickingWaveOneBeforeItsTutorialLowersTheFloorAndLoadsTheTutorial()
	{
		Start("TrainingRoom", MainRoomGreeted, WavesIntroHeard, WaveRoomGreeted);
		Do("look WavesGate", "wait 10");
		// Each text is prefixed with the panel name, so the first line expected is "Wave1Time:
		// 02:00".
		foreach (string shown in new[] { "Time: 02:00", "Shield: x4", "Reload: 45''", "Credits: 1", "Enemies1: x15", "Enemies2: x00", "Enemies3: x00", "TopScore: TOP SCORE: 0000000" })
			AssertSaw("Wave1" + shown);
		Assert.Equal("Iconplasma", Find<Image>("Wave1Weapon").sprite.name);
		Assert.Equal("IcondestroyAll", Find<Image>("Wave1Mission").sprite.name);

		Do("look Wave1", "wait 5");
		AssertSaw("Big2: Starting in: 1");
		// By the "1" of the countdown, the player's height is expected to be below -0.5.
		Assert.True(EngineHost.Find("Player").transform.position.y < -0.5f);
		Do("wait 8");
		AssertSaw("Level loaded: TutorialBTBasic");
		// Wave one maps to index 0, so the index is zero-based.
		Assert.Equal(0, BasicTrainingStaticData.waveIndex);
	}

	[Fact]
	public void OnlyUnlockedWavesCanBePicked()
	{
		Start("TrainingRoom", MainRoomGreeted, WavesIntroHeard, WaveRoomGreeted, "BTStageUnlocked2=1");
		Do("look WavesGate", "wait 10", "look Wave2", "wait 2");
		AssertNotSaw("Big1: Wave 2");
		// With this setting, wave 2 keeps its lock shown and shows no title, while wave 3 is
		// unlocked.
		Assert.True(EngineHost.Find("Wave2Locked").activeSelf);
		Assert.False(EngineHost.Find("Wave3Locked").activeSelf);
		Do("look Wave3", "wait 1");
		AssertSaw("Big1: Wave 3");
	}

	[Fact]
	public void TheRingsRiseOnASecondVisit()
	{
		Start("TrainingRoom", MainRoomGreeted, WavesIntroHeard, WaveRoomGreeted);
		Do("look WavesGate", "wait 12", "look WaveBackGate", "wait 10", "look WavesGate", "wait 12");
		Assert.Equal(new Vector3(30f, 3f, 35f), EngineHost.Find("WaveRing1").transform.position);
	}

	[Theory]
	[InlineData(true, false, "Level loaded: BasicTraining")]
	[InlineData(false, true, "No level called TutorialBTBasicStereo")]
	public void TheTutorialLoadsUntilPlayedAndInStereoByItsStereoName(bool played, bool stereo, string loaded)
	{
		Start("TrainingRoom", MainRoomGreeted, WavesIntroHeard, WaveRoomGreeted, "TutorialPlayedTutorialBTBasic=" + (played ? 1 : 0));
		Do("look WavesGate", "wait 10");
		// stereoMode is static, so the finally resets it even when Do throws, keeping later tests
		// in mono.
		GameStats.stereoMode = stereo;
		try { Do("look Wave1", "wait 13"); }
		finally { GameStats.stereoMode = false; }
		// A played tutorial leads to BasicTraining, while stereo mode asks for the tutorial name
		// with "Stereo" appended, and the log reports no level of that name.
		AssertSaw(loaded);
	}
}
