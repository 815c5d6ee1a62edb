// The prologue.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class PrologueTests
{
	/// <summary>
	/// Brightness of the LensFlare on that object; 0 means unlit.
	/// </summary>
	static float Bright(string flare) { return Find<LensFlare>(flare).brightness; }

	[Fact]
	public void LookingAtTheEarthPlaysTheAttackThenTheRoomLoads()
	{
		Start("Prologue");
		// By 3.1 s the intro typing has shown both a partial line and the full first log.
		Do("wait 3.1");
		AssertSaw("IntroText: LOG_");
		AssertSaw("IntroText: LOG 01. THE SUN IS AWAKE.");
		AssertSaw("Sound RecordStart (Prologue)");
		// Earth is looked at about 6 s in, the earliest the next test lets the attack start.
		Do("wait 3", "look Earth", "wait 1");
		AssertSaw("Sound FlareBurst (Prologue)");
		Assert.True(Bright("Flare") > 0);
		Do("wait 3.2");
		Assert.True(Bright("Hit1") > 0);
		// The hits light in turn: 3.2 s after the flare only Hit1 is lit.
		Assert.Equal(0, Bright("Hit2"));
		Do("wait 2");
		Assert.True(Bright("Hit3") > 0);
		Assert.True(Find<Text>("IntroText").fadedAlpha < 1);
		List<Vector3> ships = new List<Vector3>();
		// Each ship found is renamed Landed so that the next Find returns another clone; positions
		// are kept in the order found.
		for (GameObject s; (s = EngineHost.Find("Spaceship(Clone)")) != null; s.name = "Landed")
			ships.Add(s.transform.position);
		// Nine ships, each at its ShipDestiny point, in index order 0 to 8.
		Assert.Equal(Enumerable.Range(0, 9).Select(i => EngineHost.Find("ShipDestiny" + i).transform.position), ships);
		Do("wait 3.5");
		Assert.Equal(Color.white, Find<Image>("WhiteFade").color);
		Do("wait 5.5");
		AssertSaw("Sound RecordEnd (Prologue)");
		AssertSaw("IntroText: 27 YEARS LATER");
		Assert.Equal(1, Pref("PrologueCompleted"));
		AssertSaw("Level loaded: TrainingRoom");
	}

	[Fact]
	public void NothingStartsBeforeSixSecondsOrOffTheEarth()
	{
		Start("Prologue");
		// Earth is held from 2 s to 5.5 s and then left for 6 s, and nothing starts; looking back
		// afterwards starts the attack.
		Do("wait 2", "look Earth", "wait 3.5", "look away", "wait 6");
		AssertNotSaw("Sound FlareBurst");
		Assert.Null(EngineHost.Find("Spaceship(Clone)"));
		Do("look Earth");
		AssertSaw("Sound FlareBurst");
	}

	[Fact]
	public void TheLastMessageSetWhileTheIntroIsTypedIsTypedAtItsOwnPace()
	{
		Start("Prologue");
		// FinalMessage is set 1 s in, while the intro is typed: it is not done 0.9 s later but is
		// done 0.5 s after that.
		Do("wait 1", "click Prologue FinalMessage", "wait 0.9");
		AssertNotSaw("IntroText: 27 YEARS LATER");
		Do("wait 0.5");
		AssertSaw("IntroText: 27 YEARS LATER");
	}
}
