// The mech cockpit (guns and their aiming systems, the turn, the views, the satellite shooter).
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MechTests
{
	/// <summary>
	/// Transform of the object that EngineHost.Find returns for that name.
	/// </summary>
	static Transform T(string name) { return EngineHost.Find(name).transform; }

	[Fact]
	public void TheMechShootsTurnsAndTheSatelliteFiresOnItsTarget()
	{
		Start("Mech");
		// Two clicks in the same instant leave 2 bullets, and one more click 0.1 s later brings
		// the count to 4.
		Do("wait 0.5", "click SimpleGun Shoot", "click SimpleGun Shoot");
		Assert.Equal(2, T("Bullets").childCount);
		Do("wait 0.1", "click SimpleGun Shoot");
		Assert.Equal(4, T("Bullets").childCount);

		Do("click Mech SetNewDirection 0 90 0", "wait 2");
		// Within 1 degree after 2 s of turning.
		Assert.Equal(90, T("Mech").eulerAngles.y, 1);

		Do("look Enemy2");
		// Sampled every 0.05 s for 2 s, the torso yaw must stay above 350 or below 90.5 degrees,
		// so any value from 90.5 to 350 means it swung the long way.
		for (int i = 0; i < 40; i++)
		{
			Do("wait 0.05");
			float y = T("Torso").eulerAngles.y;
			Assert.True(y < 90.5f || y > 350, "the torso turns the long way round: " + y);
		}
		AssertSaw("Resume");
		// Once the turn ends, the torso faces where the camera does, within 1 degree.
		Assert.Equal(T("Camera").eulerAngles.y, T("Torso").eulerAngles.y, 1);

		// The 2.2 s wait lets the view change finish before the satellite target is aimed at.
		Do("key RightArrow", "wait 2.2", "look SatelliteTarget", "wait 1");
		AssertSaw("Distance: 30");
		AssertSaw("Distance: >");
		// No shot yet one second after aiming; one appears within 2.2 s more.
		Assert.Null(EngineHost.Find("SatelliteShot(Clone)"));
		Do("wait 2.2");
		Assert.NotNull(EngineHost.Find("SatelliteShot(Clone)"));
	}

	[Fact]
	public void TheSingleLockSendsASeekerAtTheEnemyLookedAtAndNothingBefore()
	{
		Start("Mech");
		// Firing with nothing looked at sends no seeker.
		Do("enable LockGun", "wait 0.5", "click LockGun Shoot");
		Assert.Null(EngineHost.Find("Seeker(Clone)"));
		Do("look Enemy1", "click LockGun Shoot", "wait 1.5");
		// After 1.5 s the seeker is within 2 units of the enemy.
		Assert.True(Vector3.Distance(T("Seeker(Clone)").position, T("Enemy1").position) < 2);
	}

	[Fact]
	public void TheSingleLockLocksAnEnemyOnceWhileTheCrosshairStaysOnIt()
	{
		Start("Mech");
		Do("enable LockGun", "look Enemy1", "wait 2.5");
		Assert.Equal(Color.white, Find<RawImage>("Crosshair").color);
		// After 2.5 s on the enemy the list still holds exactly one entry, so that enemy is not
		// added again.
		Assert.Single(Find<SimpleLockAimingSystem>("LockGun").enemiesLocked);
	}

	[Fact]
	public void TheMultiLockFiresOneSeekerAtEachEnemyLockedInTheWindowOnceItCloses()
	{
		Start("Mech");
		// Both enemies are looked at within the lock window, which leaves a lock marker.
		Do("enable MultiLockGun", "look Enemy1", "wait 1.2", "look Enemy2", "wait 0.2");
		Assert.NotNull(EngineHost.Find("LockMarker(Clone)"));
		// A shot while the window is open fires nothing; once it has closed, the shot gives 2
		// bullets, one per locked enemy, and clears the markers.
		Do("click MultiLockGun Shoot");
		Assert.Equal(0, T("Bullets").childCount);
		Do("wait 3", "click MultiLockGun Shoot");
		Assert.Equal(2, T("Bullets").childCount);
		Assert.Null(EngineHost.Find("LockMarker(Clone)"));
	}

	[Fact]
	public void BackFromTheCockpitWrapsToTheSatelliteAndKeysWaitForTheGlide()
	{
		Start("Mech");
		// Two presses 1 s apart leave the cockpit for the chassis camera system while it is still
		// moving.
		Do("wait 0.2", "key LeftArrow", "wait 1", "key LeftArrow");
		Assert.False(EngineHost.Find("CockpitCamSystem").activeSelf);
		Assert.True(EngineHost.Find("ChasisCamSystem").activeSelf);
		Do("wait 1.1");
		// After 1.1 s more, the chassis camera sits exactly on the satellite pivot.
		Assert.Equal(T("PivotSatellite").position, T("ChasisCamSystem").position);
		Assert.True(EngineHost.Find("SatelliteHUD").activeSelf);
		// One more LeftArrow wraps round to the cockpit and hides the satellite HUD.
		Do("key LeftArrow");
		Assert.True(EngineHost.Find("CockpitCamSystem").activeSelf);
		Assert.False(EngineHost.Find("SatelliteHUD").activeSelf);
	}
}
