// The turret range (mouse aim, bullet types by button or Tab, seekers, bombs, HUD hit flags and indicators).
using UnityEngine;
using Xunit;
using static Game;

public class RangeTests
{
	/// <summary>
	/// Counts every object tagged Bullet, whatever its type.
	/// </summary>
	static int Bullets() { return GameObject.FindGameObjectsWithTag("Bullet").Length; }

	[Fact]
	public void TheTurretAimsPicksBulletsAndHitsTargets()
	{
		Start("Range");
		// Mouse X held at 3 for 1 s turns the base to 90 degrees.
		Do("axis Mouse X 3", "wait 1", "axis Mouse X 0");
		Assert.Equal(90f, Find<Transform>("Base").eulerAngles.y, 1);
		// A click at screen point 367,100, then a press held for 0.3 s; the marker shows, and
		// after 1 s more TargetRight is gone and the marker is hidden.
		Do("mouse 367 100", "mousedown", "mouseup", "mousedown", "wait 0.3", "mouseup");
		Assert.True(EngineHost.Find("Marker").activeSelf);
		Do("wait 1");
		Assert.Null(EngineHost.Find("TargetRight"));
		Assert.False(EngineHost.Find("Marker").activeSelf);

		// Bombs from both barrels land 5 from TargetLow: 75 % of 15 each; TargetAhead is out of range.
		Do("mouse 233 100", "mousedown", "mouseup", "axis Mouse X -3", "wait 1", "axis Mouse X 0");
		TargetBehaviour low = Find<TargetBehaviour>("TargetLow"), ahead = Find<TargetBehaviour>("TargetAhead");
		// Life is set to 100 so the damage reads as 100 minus what is left: 2 × 11.25 = 22.5,
		// inside 22 to 23.
		low.life = 100f;
		// TargetAhead's life is kept to show that it took no damage.
		float aheadLife = ahead.life;
		Do("mousedown", "mouseup", "wait 2");
		Assert.InRange(100f - low.life, 22f, 23f);
		Assert.Equal(aheadLife, ahead.life);

		// The enabled Intruder hits from the left within 2 s, and the flag clears within 1.5 s
		// more.
		Do("enable Intruder", "wait 2");
		HUDController hud = Find<HUDController>("HUDCanvas");
		Assert.True(hud.hit_left);
		Assert.False(hud.hit_right || hud.hit_up || hud.hit_down);
		Do("wait 1.5");
		Assert.False(hud.hit_left);
	}

	[Fact]
	public void AHitOnTheLeftShowsTheLeftIndicatorsAndTheyFade()
	{
		Start("Range");
		Do("enable Intruder", "wait 2");
		// Both eyes' left indicators show at alpha 0.5 to 1 while the right ones stay at 0; after
		// 1.5 s all fade to 0.
		Assert.InRange(Find<UnityEngine.UI.Image>("HitLeftEye_left").color.a, 0.5f, 1f);
		Assert.InRange(Find<UnityEngine.UI.Image>("HitRightEye_left").color.a, 0.5f, 1f);
		Assert.Equal(0f, Find<UnityEngine.UI.Image>("HitLeftEye_right").color.a);
		Do("wait 1.5");
		Assert.Equal(0f, Find<UnityEngine.UI.Image>("HitLeftEye_left").color.a);
	}

	[Fact]
	public void EachTypeReloadsAtItsOwnRate()
	{
		Start("Range");
		// Pitched to 330 degrees, one second of held fire with the first type leaves 22 bullets.
		Do("axis Mouse Y 3", "wait 1", "axis Mouse Y 0");
		Assert.Equal(330f, Find<Transform>("Head").eulerAngles.x, 1);
		Do("mousedown", "wait 1", "mouseup");
		Assert.Equal(22, Bullets());
		// The count drops from 22 to 16, so after 3 s the earlier bullets are gone and only the
		// Tab-picked type's shots are counted.
		Do("wait 3", "key Tab", "mousedown", "wait 1", "mouseup");
		Assert.Equal(16, Bullets());
	}

	[Fact]
	public void SeekersFireOnlyFromBarrelsWhoseLaserHitsAnEnemy()
	{
		Start("Range");
		// Three Tabs pick seekers; aimed up with no enemy in any laser, holding fire launches
		// nothing.
		Do("key Tab", "key Tab", "key Tab", "axis Mouse Y 3", "wait 1", "axis Mouse Y 0", "mousedown", "wait 1", "mouseup");
		Assert.Equal(0, Bullets());
		Assert.False(EngineHost.Find("Marker").activeSelf);
		// Mouse Y at -1 for 31 frames, then X at 1 for 3 frames, brings one barrel's laser onto an
		// enemy, so one click launches one seeker and shows the marker.
		Do("axis Mouse Y -1", "frames 31", "axis Mouse Y 0", "axis Mouse X 1", "frames 3", "axis Mouse X 0", "mousedown", "mouseup");
		Assert.Equal(1, Bullets());
		Assert.True(EngineHost.Find("Marker").activeSelf);
	}
}
