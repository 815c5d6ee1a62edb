// The AR battle.
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Runs the AR battle scene with 1500 credits, buys through the toolbar, and checks that the two
/// orbs and the diamond appear above the marker and keep moving without sinking below it.
/// </summary>
public class ARBattleTests
{
	[Fact]
	public void TheToolbarCreatesOrbsAndADiamondAboveTheMarkerAndTheyMove()
	{
		Start("ARBattle", "CreditsAvailable=1500");
		Do("frames 1", "click ARBattleController ItemSelected 0", "click ARBattleController ItemSelected 1");
		AssertSaw("CreditsToSpend: 500");
		// After this purchase and the one that follows, all 1500 credits are spent, so the later
		// check expects 0.
		Do("click BuyButton", "click ARBattleController ItemSelected 1");
		Do("click ARBattleController ItemSelected 2", "click BuyButton", "click ARBattleController ItemSelected 2");
		Assert.Equal(0, Pref("CreditsAvailable"));
		string[] names = { "OrbeType1(Clone)", "OrbeType2(Clone)", "Diamond(Clone)" };
		Vector3[] start = new Vector3[3];
		for (int i = 0; i < 3; i++)
		{
			start[i] = EngineHost.Find(names[i]).transform.position;
			Assert.True(start[i].y > 0, names[i] + " below the marker");
		}
		Do("wait 8");
		for (int i = 0; i < 3; i++)
		{
			Vector3 now = EngineHost.Find(names[i]).transform.position;
			// Eight seconds later, each object must be at or above the marker's height and more
			// than one unit from where it started.
			Assert.True(now.y >= 0 && (now - start[i]).magnitude > 1, names[i] + " did not move above the marker");
		}
	}
}
