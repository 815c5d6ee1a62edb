// The holograph library's projector shows the holograms bought and sells the locked ones.
using UnityEngine;
using Xunit;
using static Game;

public class HolographTests
{
	/// <summary>
	/// Name of the first child under Hologram, which is the clone the projector is showing.
	/// </summary>
	static string Shown() { return EngineHost.Find("Hologram").transform.GetChild(0).name; }

	const string MainRoomGreeted = "MainRoominitialSpeech=1", LibraryIntroHeard = "MainRoomSpeech0=1", LibraryGreeted = "LibraryRoominitialSpeech=1";

	[Fact]
	public void TheProjectorCyclesTheHologramsAndTheLastOneBoughtGivesBookWorm()
	{
		// Holograms 0 and 1 are owned and 4 credits saved; buying hologram 2 below costs all 4 and
		// leaves 0.
		Start("MainMenu", "PrologueCompleted=1", MainRoomGreeted, LibraryIntroHeard, LibraryGreeted, "holoUnlockedBaseSTR0=1", "holoUnlockedBaseSTR1=1", "CreditsAvailable=4");
		Do("frames 1", "look LibraryGate", "wait 10", "look HoloSwitch", "wait 5");
		AssertSaw("Sound HologramOn");
		Assert.Equal(Vector3.one, EngineHost.Find("HoloLight").transform.localScale);
		Assert.Equal("HoloOrbType1(Clone)", Shown());

		// Stepping back from the first hologram lands on the locked one, and gazing at it shows
		// its name and price and then buys it.
		Do("look HoloPrevious", "wait 2", "look Hologram", "wait 5");
		AssertSaw("Big1: Diamond");
		AssertSaw("Credits: 4");
		Assert.Equal(1, Pref("holoUnlockedBaseSTR2"));
		Assert.Equal(0, Pref("CreditsAvailable"));
		AssertSaw("Achievement unlocked: CgkI_q-_p70KEAIQAg");
		// The bought hologram replaces the shown clone only after one more second.
		Do("wait 1");
		Assert.Equal("HoloDiamond(Clone)", Shown());

		// Next from the diamond wraps back round to the first hologram.
		Do("look HoloNext", "wait 2");
		Assert.Equal("HoloOrbType1(Clone)", Shown());
	}

	[Fact]
	public void TheOrbType2HologramShootsAfterItsMovesAndTurnsColourAtOnce()
	{
		Start("MainMenu", "PrologueCompleted=1", MainRoomGreeted, LibraryIntroHeard, LibraryGreeted, "holoUnlockedBaseSTR0=1", "holoUnlockedBaseSTR1=1");
		Do("frames 1", "look LibraryGate", "wait 10", "look HoloSwitch", "wait 5", "look HoloNext", "wait 2");
		// Capped at 60 tries so a hologram that never fires fails the assert below instead of
		// looping forever; each try forces a new destination and waits 1.5 s.
		for (int i = 0; i < 60 && !Saw("Sound OrbAlert2"); i++)
			Do("click HoloOrbType2(Clone) SearchNewDestiny", "wait 1.5");
		AssertSaw("Sound OrbAlert2");
		// The colour is checked right after the alert: blue is already below half.
		Assert.True(Find<Renderer>("HoloOrbType2(Clone)").material.color.b < 0.5f);
	}
}
