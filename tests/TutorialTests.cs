// The basic and the bomb tutorials, and ARI's speech skip.
using UnityEngine;
using Xunit;
using static Game;

public class TutorialTests
{
	[Fact]
	public void BasicTutorialTargetsMarkMacAndShieldThenTheStage()
	{
		Start("TutorialBTBasic");
		Do("wait 10.5");
		AssertSaw("Sound TargetsAppearing");
		// Each target gets 1.6 seconds of gaze, and Target3 is expected to be gone afterwards, so
		// a look of that length is enough to take a target down.
		Do("look Target1", "wait 1.6", "look Target2", "wait 1.6", "look Target3", "wait 6");
		Assert.Null(EngineHost.Find("Target3"));
		AssertSaw("Sound ShootMeDown");
		AssertNotSaw("Sound SpeechAfterTargets");
		// ARI is looked at and then away straight away, so no skip count can finish, and the
		// following waits run at normal speech length.
		Do("look ARI", "look away", "wait 20");
		AssertSaw("Sound MACEngine");
		Assert.Equal(new Vector3(0, 3, 14), EngineHost.Find("MAC").transform.position);
		Assert.Equal(Vector3.one * 2, EngineHost.Find("MAC").transform.localScale);
		Do("wait 20");
		Assert.NotNull(EngineHost.Find("MACShotExplossion(Clone)"));
		AssertNotSaw("Sound ShieldUp");
		Do("wait 20");
		AssertSaw("Sound ShieldUp0");
		// The played flag is still 0 here and 1 fifteen seconds later, so it is written only as
		// the tutorial ends, just before the stage loads.
		Assert.Equal(0, Pref("TutorialPlayedTutorialBTBasic"));
		Do("wait 15");
		Assert.Equal(1, Pref("TutorialPlayedTutorialBTBasic"));
		AssertSaw("Level loaded: BasicTraining");
	}

	[Fact]
	public void BombTutorialRemindsUntilDecodedThenTheStage()
	{
		Start("TutorialBTBomb");
		Do("wait 72");
		// FindAll counts log lines containing the text, so after 72 seconds of ignoring the bomb
		// the alarm must have sounded exactly twice.
		Assert.Equal(2, EngineHost.Lines.FindAll(l => l.Contains("Sound BombAlarm0")).Count);
		Do("look Bomb", "wait 9");
		// The bomb is still present 9 seconds after the look and gone by 11.5 seconds, which
		// bounds how long decoding takes.
		Assert.NotNull(EngineHost.Find("Bomb"));
		Do("wait 2.5");
		Assert.Null(EngineHost.Find("Bomb"));
		Assert.Equal(1, Pref("bombsDeactivated"));
		Do("look away", "wait 15");
		AssertSaw("Sound CongratulationMessage");
		Assert.Equal(1, Pref("TutorialPlayedTutorialBTBomb"));
		AssertSaw("Level loaded: BasicTraining");
	}

	[Fact]
	public void LookingAtAriDuringASpeechSkipsItAfterTheCount()
	{
		Start("TutorialBTBasic");
		// Half a second of gaze shows no count yet, but 3.1 seconds reaches "1", and the targets
		// then appear by 4.1 seconds instead of at 10.5.
		Do("look ARI", "wait 0.5");
		AssertNotSaw("Skipping in");
		Do("wait 2.6");
		AssertSaw("SkipText: Skipping in : 1");
		AssertNotSaw("Sound TargetsAppearing");
		Do("wait 1");
		AssertSaw("Sound TargetsAppearing");
		Assert.False(EngineHost.Find("SkipText").activeSelf);
	}

	[Fact]
	public void LookingAwayStopsTheSkipCount()
	{
		Start("TutorialBTBasic");
		// Looking away at 3.5 seconds hides the text, and the targets are still absent at 9.5
		// seconds but heard by 10.5, the unskipped timing.
		Do("wait 2", "look ARI", "wait 1.5", "look away");
		Assert.False(EngineHost.Find("SkipText").activeSelf);
		Do("wait 3");
		AssertNotSaw("Skipping in : 1");
		Do("wait 3");
		AssertNotSaw("Sound TargetsAppearing");
		Do("wait 1");
		AssertSaw("Sound TargetsAppearing");
	}

	[Fact]
	public void TheBombTutorialSpeechesCanBeSkippedToo()
	{
		Start("TutorialBTBomb");
		Do("look Bomb", "wait 18.5");
		AssertSaw("Sound CongratulationMessage");
		// A 3.2-second gaze on ARI after the congratulation sets the played flag and loads the
		// stage without the 15-second wait used above.
		Do("look ARI", "wait 3.2");
		AssertSaw("SkipText: Skipping in : 1");
		Assert.Equal(1, Pref("TutorialPlayedTutorialBTBomb"));
		AssertSaw("Level loaded: BasicTraining");
	}

	[Fact]
	public void LookingAtAriAfterASpeechHasEndedSkipsNothing()
	{
		Start("TutorialBTBasic");
		Do("wait 10.5", "look Target1", "wait 1.6", "look ARI", "wait 3.5");
		AssertNotSaw("Skipping in");
		// Assert.Single shows the late gaze neither started a count nor replayed the target
		// speech.
		Assert.Single(EngineHost.Lines.FindAll(l => l.Contains("Sound TargetsAppearing")));

		Start("TutorialBTBomb");
		Do("look Bomb", "wait 14", "look ARI", "wait 3.5", "look away", "wait 1.5");
		AssertNotSaw("Skipping in");
		AssertSaw("Sound CongratulationMessage");
	}
}
