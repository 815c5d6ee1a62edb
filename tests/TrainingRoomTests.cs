// ARI guides the player through the training room; options by gaze, locked or sold for credits; gateways between rooms.
using UnityEngine;
using Xunit;
using static Game;

public class TrainingRoomTests
{
	/// <summary>
	/// World position of the named object, used to check where ARI, the player and the signs end
	/// up.
	/// </summary>
	static Vector3 At(string name) { return EngineHost.Find(name).transform.position; }

	[Fact]
	public void AriGuidesTheFirstVisitAndAGatewayLeadsToTheLibrary()
	{
		Start("TrainingRoom");
		Do("wait 3");
		// With a fresh prefs file, ARI gives its first speech within 3 s and SpeakerL0 is lit
		// meanwhile.
		AssertSaw("Sound ARIFirstSpeech (ARIVoice)");
		Assert.True(EngineHost.Find("SpeakerL0").activeSelf);
		// Looking at ARI after the first speech saves it as heard and plays the library intro; its
		// skip countdown reaches 1 within 3.5 s and the speaker turns off.
		Do("wait 7", "look LibraryGate", "look ARI", "wait 3.5");
		Assert.Equal(1, Pref("MainRoominitialSpeech"));
		AssertSaw("Sound ARILibraryIntro (ARIVoice)");
		AssertSaw("SkipMessage: Skipping in : 1");
		Assert.False(EngineHost.Find("SpeakerL0").activeSelf);

		// Gazing at LibraryGate for 4.5 s counts down to 1 and sends ARI to its spot by the gate;
		// 7 s more moves the player into the library.
		Do("look LibraryGate", "wait 4.5");
		AssertSaw("Big2: Entering in: 1");
		Assert.Equal(At("AriAtLibraryGate"), At("ARI"));
		Do("wait 7");
		Assert.Equal(At("PlayerInLibraryRoom"), At("Player"));
		// Only the library room is active now, and its right door stands open at x 3.
		Assert.True(EngineHost.Find("LibraryRoom").activeSelf);
		Assert.False(EngineHost.Find("MainRoom").activeSelf);
		Assert.Equal(3f, EngineHost.Find("LibraryDoorRight").transform.localPosition.x);
		AssertSaw("Sound ARILibrarySpeech (ARIVoice)");

		// Looking away 1.5 s into the skip hides the skip message; a full 3.5 s look at ARI saves
		// the library greeting and closes the door to x 0.
		Do("wait 3", "look ARI", "wait 1.5", "look away");
		Assert.False(EngineHost.Find("SkipMessage").activeSelf);
		Do("look ARI", "wait 3.5");
		Assert.Equal(1, Pref("LibraryRoominitialSpeech"));
		Assert.Equal(0f, EngineHost.Find("LibraryDoorRight").transform.localPosition.x);

		// Loading the room again with the greetings saved plays ARIWelcomeBack.
		Do("level TrainingRoom", "wait 1");
		AssertSaw("Sound ARIWelcomeBack");
	}

	[Fact]
	public void LookingAwayMidCountCancelsTheOptionAndRunsItsUnselectAction()
	{
		// Both main-room speeches are saved as heard, so the gate can be picked at once.
		Start("TrainingRoom", "MainRoominitialSpeech=1", "MainRoomSpeech0=1");
		// The player leaves the gate 1.5 s in: the count shows 2 but never 1, Big1 is cleared, the
		// sign is back at its rest point and the rooms stay as they were.
		Do("look LibraryGate", "wait 1.5", "look ARI", "wait 6");
		AssertSaw("Big2: Entering in: 2");
		AssertNotSaw("Big2: Entering in: 1");
		Assert.Equal("", Find<UnityEngine.UI.Text>("Big1").text);
		Assert.Equal(At("LibraryGateSignTo"), At("LibraryGateSign"));
		Assert.True(EngineHost.Find("MainRoom").activeSelf);
		Assert.False(EngineHost.Find("LibraryRoom").activeSelf);
	}

	[Fact]
	public void LookingAtTheEmptySkyRunsTheUnselectActionOnce()
	{
		Start("TrainingRoom", "MainRoominitialSpeech=1", "MainRoomSpeech0=1");
		// Looking at nothing right after the gate still puts the sign back at its rest point
		// within 3 s.
		Do("look LibraryGate", "look away", "wait 3");
		Assert.Equal(At("LibraryGateSignTo"), At("LibraryGateSign"));
	}

	[Fact]
	public void ALockedOptionShowsItsMessageAndRunsNothing()
	{
		// Only the first speech is saved, so MechHangar shows as locked, gives no countdown beep
		// and leaves ARI at home.
		Start("TrainingRoom", "MainRoominitialSpeech=1");
		Do("look MechHangar", "wait 5");
		AssertSaw("Big1: Mech hangar");
		AssertSaw("Big2: Locked: finish the basic training first");
		AssertNotSaw("CountdownBeep");
		Assert.Equal(At("AriHome"), At("ARI"));
	}

	[Fact]
	public void WithTooFewCreditsAnOptionShowsItsPriceAndRunsNothing()
	{
		// 4 credits against a price of 5: the price shows, nothing unlocks and the credits stay at
		// 4.
		Start("TrainingRoom", "MainRoominitialSpeech=1", "CreditsAvailable=4");
		Do("look EntertainmentGate", "wait 6");
		AssertSaw("Big1: Entertainment");
		AssertSaw("Credits: 5");
		AssertNotSaw("Unlock in:");
		Assert.Equal(0, Pref("EntertainmentRoomUnlocked"));
		Assert.Equal(4, Pref("CreditsAvailable"));
		AssertNotSaw("DoorSlide");
	}

	[Fact]
	public void WithEnoughCreditsAnOptionIsBoughtUnlockedAndRun()
	{
		// With 7 credits, by the count of 1 the room is unlocked and 5 are paid, leaving 2.
		Start("TrainingRoom", "MainRoominitialSpeech=1", "CreditsAvailable=7");
		Do("look EntertainmentGate", "wait 4.5");
		AssertSaw("Big2: Unlock in: 1");
		Assert.Equal(1, Pref("EntertainmentRoomUnlocked"));
		Assert.Equal(2, Pref("CreditsAvailable"));
		// Then the lock slides to its end point, the fade passes half, and the Entertainment level
		// loads.
		Do("wait 1");
		Assert.Equal(At("EntertainmentLockTo"), At("EntertainmentLock"));
		Do("wait 2");
		Assert.True(Find<UnityEngine.UI.Image>("Fade").color.a > 0.5f);
		Do("wait 2");
		AssertSaw("Level loaded: Entertainment");
	}
}
