// Enemy spawners and the foe counter, drones, gunships and bombers, and the movers.
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Runs the drones scene and records the damage that reaches the player through its notifier. It
/// checks the drones, gunships and bombers that the spawners create, their shots and bombs, and the
/// scene's movers.
/// </summary>
public class DronesTests
{
	/// <summary>The player's life as the scene would hold it: the damages its notifier passes on.</summary>
	class Hits : I_Damage
	{
		public readonly List<float> damages = new List<float>();
		public void SetDamage(float damage) { damages.Add(damage); }
	}

	[Fact]
	public void DronesCloseInShootersFireAndTheMoversMove()
	{
		Start("Drones");
		Hits hits = new Hits();
		Find<DamageNotifier>("Player").NotifyMe(hits);
		Do("wait 3.5");
		GameObject bomber = EngineHost.Find("Bomber(Clone)");
		Assert.Null(bomber.GetComponent<TargetShooter>());
		Assert.NotNull(EngineHost.Find("EnemyBomb(Clone)"));

		Find<LocalTranslateOrbeCurved>("Satellite").Set(new Vector3(0f, 10f, 0f), new Vector3(5f, 5f, 0f), 1f);
		Do("wait 15");
		// Unity's bool conversion is true while the bomber exists: it is still alive at 18.5
		// seconds, and by 23.5 seconds it is gone.
		Assert.True(bomber);
		Assert.Contains(WeaponDataProvider_enemy_machinegun.damage, hits.damages);
		// Some hit must lie between zero and the bomb's full damage without being the machine
		// gun's.
		Assert.Contains(hits.damages, d => d > 0f && d < WeaponDataProvider_enemy_bomb.damage && d != WeaponDataProvider_enemy_machinegun.damage);
		foreach (DroneController drone in EngineHost.Find("DroneSpawner").GetComponentsInChildren<DroneController>())
			Assert.True(drone.transform.position.magnitude < 30f);
		Assert.Equal(new Vector3(5f, 5f, 0f), Find<Transform>("Satellite").localPosition);
		Assert.NotEqual(new Vector3(10f, 4f, 10f), Find<Transform>("FloatingDroid").position);
		Assert.Equal(new Vector3(-10f, 0f, 10f), Find<Transform>("FloorDroid").position);
		Transform head = Find<Transform>("FloorDroidHead");
		// A dot product of 1 between the head's forward and the direction to FloatingDroid means
		// the head faces it.
		Assert.Equal(1f, Vector3.Dot(head.forward, (Find<Transform>("FloatingDroid").position - head.position).normalized), 2);
		Assert.True(Find<Transform>("Cruiser").position.magnitude > 100f);

		Do("wait 5");
		Assert.False(bomber);
	}

	[Fact]
	public void ADroneFliesAtItsSpeedToPointsWithinRangeOfItsTarget()
	{
		Start("Drones");
		Do("frames 2");
		Transform drone = EngineHost.Find("Drone(Clone)").transform;
		Vector3 start = drone.position;
		float seconds = 0f;
		// Adds each frame's deltaTime while the curve mover is enabled, stopping after 10 seconds.
		for (; seconds < 10f && drone.GetComponent<MoveToDestiny_Curve>().enabled; seconds += Time.deltaTime) Do("frames 1");
		// The flight should take secondsPerUnit times the distance covered, to within 0.1 seconds.
		Assert.Equal(drone.GetComponent<DroneController>().secondsPerUnit * Vector3.Distance(start, drone.position), seconds, 0.1f);

		Transform player = EngineHost.Find("Player").transform;
		player.position = new Vector3(0f, 0f, 100f);
		Do("wait 30");
		foreach (DroneController d in EngineHost.Find("DroneSpawner").GetComponentsInChildren<DroneController>())
			Assert.True(Vector3.Distance(d.transform.position, player.position) < 30f);
	}

	[Fact]
	public void TheCreatorsStopAtTheirMaxAndTheCounterHolds()
	{
		Start("Drones");
		Do("wait 30");
		// Five foes are 3 drones plus 2 ships, and the count never reaches 6.
		AssertSaw("FoeCounter: Foe: 5");
		AssertNotSaw("Foe: 6");
		Assert.Equal(3, EngineHost.Find("DroneSpawner").GetComponentsInChildren<DroneController>().Length);
		Assert.Equal(2, EngineHost.Find("ShipSpawner").GetComponentsInChildren<PC_spaceship>().Length);
	}
}
