// Level Drones: enemy spawners with the "Foe: N" counter, drones flying about the player, gunships and bombers that shoot at it, and the droid movers.
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// Builds the level in one pass. Each object is created first and its component fields are set
	/// right after, and every shared object is made before the components that point at it.
	/// </summary>
	[Level("Drones")]
	static void Drones()
	{
		// Size 3 on the Player layer. The Player tag set below is also the tag that DronesBomber
		// writes into its bomb prefab's targetTag.
		GameObject player = Art.Sphere("Player", Vector3.zero, 3f, "Player");
		player.tag = "Player";
		player.Add<DamageNotifier>();
		Art.MainCamera(new Vector3(0f, 1.5f, 0f), player.transform);
		// A sphere of size 500 centred 500 below the origin. If 500 is read as the radius, its top
		// reaches y = 0, where the player stands.
		Art.Sphere("Ground", new Vector3(0f, -500f, 0f), 500f);
		// One gizmo transform is shared by both spawners and the hive, and one map handler by both
		// spawners.
		Transform gizmo = Art.Obj("DistanceGizmo").transform;
		HUDMapStereoController map = Art.Obj("HUDMap").Add<HUDMapStereoController>();

		GameObject explosion = Art.Explosion();
		// Both drone prefabs come from the same helper and differ only in the area change type
		// passed in.
		GameObject drone = Art.Prefab(DronesDrone("Drone", TypeAreaChange.distance_global));
		GameObject hiveDrone = Art.Prefab(DronesDrone("HiveDrone", TypeAreaChange.global));
		GameObject gunship = Art.Prefab(DronesGunship(explosion));
		GameObject bomber = Art.Prefab(DronesBomber(explosion));

		// Drone spawner with max 3, a creation time range of 1 to 2, and two points at height 10,
		// both 40 ahead and 40 to either side.
		EnemyCreator drones = DronesCreator("DroneSpawner", drone, 3, new RangeFloat(1f, 2f), player.transform, gizmo, map,
			new Vector3(40f, 10f, 40f), new Vector3(-40f, 10f, 40f));
		// Ship spawner with max 2, a creation time range of 2 to 3, one point 60 ahead and one 60
		// to the left, both at height 15.
		EnemyCreator ships = DronesCreator("ShipSpawner", gunship, 2, new RangeFloat(2f, 3f), player.transform, gizmo, map,
			new Vector3(0f, 15f, 60f), new Vector3(-60f, 15f, 0f));
		GameObject canvas = Art.UI("HUDCanvas");
		EnemiesCounter counter = canvas.Add<EnemiesCounter>();
		// Only these two EnemyCreator spawners are handed to the counter. The hive and the bomber
		// rules below are not in this array.
		counter.enemiesCreators = new[] { drones, ships };
		counter.counterLabel = Art.Text("FoeCounter", canvas.transform);

		// The hive stands apart at (50, 5, -50) and gets the shared gizmo but no map handler.
		DroneCreator hive = Art.Obj("DroneHive", new Vector3(50f, 5f, -50f)).Add<DroneCreator>();
		hive.dronePrefab = hiveDrone;
		hive.target = player.transform;
		hive.distanceGizmo = gizmo;
		hive.creationTimeRange = new Vector2(4f, 6f);

		// Bombers have a single spawn point, 40 up and 60 behind the origin, a spawn interval of 5
		// to 8 seconds, and a deviation of up to (2, 5, 5).
		GameRules rules = Art.Obj("BomberRules").Add<GameRules>();
		rules.EnemySpawnPrefabs = new[] { bomber };
		rules.spawnPoints = new[] { Art.Obj("BomberSpawn", new Vector3(0f, 40f, -60f)).transform };
		rules.minMaxSecondsBetweenSpawns = new Vector2(5f, 8f);
		rules.maxDeviation = new Vector3(2f, 5f, 5f);

		// The movers: a floating droid that hovers, a floor droid whose head watches it, a cruiser, a patrol and a satellite.
		GameObject floating = Art.Sphere("FloatingDroid", new Vector3(10f, 4f, 10f), 1f);
		MovementControl_FloatingDroid floatingControl = floating.Add<MovementControl_FloatingDroid>();
		floatingControl.movementScript = floating.Add<MoveToDestinyStraight>();
		floatingControl.goToMove = floating.transform;
		// The curve runs on a child of the droid, not on the droid itself, and its gizmo is that
		// child's own transform.
		CurvedMovement hover = Art.Obj("Hover", floating.transform).Add<CurvedMovement>();
		hover.gizmoPosition = hover.transform;
		hover.curveMultiplier = 0.5f;
		hover.speedMultiplier = 1f;
		// 241 keys at times 0, 0.5, 1 … 120, with values that alternate 0, 1, 0 …. For example i =
		// 1 gives (0.5, 1) and i = 240 gives (120, 0), so the curve is a zigzag lasting 120 units.
		Keyframe[] wave = new Keyframe[241];
		for (int i = 0; i < wave.Length; i++) wave[i] = new Keyframe(i * 0.5f, i % 2);
		hover.curveToFollow = new AnimationCurve(wave);

		GameObject floor = Art.Sphere("FloorDroid", new Vector3(-10f, 0f, 10f), 1f);
		MovementControl_FloorDroid floorControl = floor.Add<MovementControl_FloorDroid>();
		floorControl.movementScript = floor.Add<MoveToDestinyStraight>();
		floorControl.goToMove = floor.transform;
		// The floor droid's head child gets a LookTo aimed at the floating droid made above, so
		// that droid must exist before this line.
		Art.Obj("FloorDroidHead", new Vector3(0f, 1f, 0f), floor.transform).Add<LookTo>().goToLookAt = floating.transform;

		GameObject cruiser = Art.Sphere("Cruiser", new Vector3(0f, 30f, 0f), 2f);
		MovementControl_Spaceship cruiserControl = cruiser.Add<MovementControl_Spaceship>();
		cruiserControl.movementScript = cruiser.Add<MoveStraight>();
		cruiserControl.goToMove = cruiser.transform;

		GameObject patrol = Art.Sphere("Patrol", new Vector3(0f, 2f, 20f), 1f);
		patrol.Add<LateralMovementBehaviour>().positionGizmo = patrol.transform;

		// Parented to the player on the Default layer, so the satellite's local offset of 5 up is
		// measured from the player.
		Art.Sphere("Satellite", new Vector3(0f, 5f, 0f), 0.5f, "Default", player.transform).Add<LocalTranslateOrbeCurved>();
	}

	/// <summary>
	/// Makes one spawn point per entry in spawns, named after the spawner plus its index
	/// (DroneSpawnerPoint0, DroneSpawnerPoint1 …). With no spawns passed, spawnPoints is an empty
	/// array.
	/// </summary>
	static EnemyCreator DronesCreator(string name, GameObject prefab, int max, RangeFloat time, Transform player, Transform gizmo,
		HUDMapStereoController map, params Vector3[] spawns)
	{
		EnemyCreator creator = Art.Obj(name).Add<EnemyCreator>();
		creator.enemyPrefab = prefab;
		creator.max = max;
		creator.creationTimeRange = time;
		creator.player = player;
		creator.distanceGizmo = gizmo;
		creator.mapHandler = map;
		creator.spawnPoints = new Transform[spawns.Length];
		for (int i = 0; i < spawns.Length; i++) creator.spawnPoints[i] = Art.Obj(name + "Point" + i, spawns[i]).transform;
		return creator;
	}

	/// <summary>A drone that flies curves to points of an area near its target; its body shakes and its rotor spins.</summary>
	static GameObject DronesDrone(string name, TypeAreaChange area)
	{
		// On the Enemy layer, the layer the lock and attack masks in these levels test against.
		GameObject go = Art.Sphere(name, Vector3.zero, 1f, "Enemy");
		go.Add<EnemyDataProvider>();
		DroneController dc = go.Add<DroneController>();
		dc.moveScript = go.Add<MoveToDestiny_Curve>();
		dc.repeatTimeRange = new Vector2(1f, 2f);
		// The destination box spans x and z from -30 to 30 and y from 5 to 15.
		dc.min_dest_pos = new Vector3(-30f, 5f, -30f);
		dc.max_dest_pos = new Vector3(30f, 15f, 30f);
		dc.distanceRange = new Vector2(10f, 25f);
		dc.changeArea = true;
		dc.areaChangeType = area;
		// Both ends are 5, so the area change interval has no spread.
		dc.areaChangeTimeInterval = new Vector2(5f, 5f);
		dc.movementAreaSize = new Vector3(10f, 4f, 10f);
		// The shake goes on a Body child, separate from the root that the move script drives.
		ShakeEffect shake = Art.Obj("Body", go.transform).Add<ShakeEffect>();
		shake.max_movement_degree = new Vector3(10f, 10f, 10f);
		shake.mr_seconds_between_changes = new Vector2(0.3f, 0.3f);
		Art.Obj("Rotor", new Vector3(0f, 1f, 0f), go.transform).Add<LocalRotation>();
		return go;
	}

	/// <summary>A ship that turns to its target, drifts with a spinning hull (synched) and fires its machine gun along its nose.</summary>
	static GameObject DronesGunship(GameObject explosion)
	{
		GameObject go = Art.Sphere("Gunship", Vector3.zero, 1.5f, "Enemy");
		go.Add<EnemyDataProvider>();
		PC_spaceship ship = go.Add<PC_spaceship>();
		behaviour_orient_to_target orient = go.Add<behaviour_orient_to_target>();
		orient.startTimeRange = new Vector2(0.5f, 0.5f);
		orient.timeToLook = 1f;
		// The orient and roll behaviours get empty synched lists. The only link between behaviours
		// is drift to roll, set below.
		orient.synched_behaviours = new PC_spaceship_behaviour[0];
		behaviour_change_velocity drift = go.Add<behaviour_change_velocity>();
		drift.min_rnd_seconds_to_start = new Vector2(1f, 1f);
		drift.min_rnd_seconds_to_repeat = new Vector2(1f, 2f);
		// Velocity change rises from 0 to 1 at the half and falls back to 0, over a change between
		// (-3, -1, -3) and (3, 1, 3).
		drift.velocity_curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f));
		drift.min_velocity_change = new Vector3(-3f, -1f, -3f);
		drift.max_velocity_change = new Vector3(3f, 1f, 3f);
		drift.min_rnd_seconds_to_complete = new Vector2(1f, 1f);
		// The roll lives on a Hull child and turns about z only, with 30 given both as min_turn
		// and as rnd_turn.
		behaviour_local_rotation roll = Art.Obj("Hull", go.transform).Add<behaviour_local_rotation>();
		roll.synch_with_other_behaviour = true;
		roll.min_turn = new Vector3(0f, 0f, 30f);
		roll.rnd_turn = new Vector3(0f, 0f, 30f);
		roll.min_rnd_seconds_to_complete = new Vector2(1f, 1f);
		roll.synched_behaviours = new PC_spaceship_behaviour[0];
		// Roll is flagged to synch and is listed as drift's synched behaviour, so roll has to be
		// created before this assignment.
		drift.synched_behaviours = new PC_spaceship_behaviour[] { roll };
		// Drift and roll are passive and orient is the only active behaviour. Roll appears both
		// here and in drift's synched list.
		ship.pasive_behaviours = new PC_spaceship_behaviour[] { drift, roll };
		ship.active_behaviours = new PC_spaceship_behaviour[] { orient };

		TargetShooter gun = go.Add<TargetShooter>();
		gun.shootType = EnemyShootType.machinegun;
		// A one-bit mask for the Player layer. If that layer name is undefined, NameToLayer
		// returns -1, and the shift uses only its low five bits, giving bit 31.
		gun.attackLayer = 1 << LayerMask.NameToLayer("Player");
		// The gun point is 2 ahead of the hull centre, on the nose.
		gun.shootingPoint = Art.Obj("GunPoint", new Vector3(0f, 0f, 2f), go.transform).transform;
		gun.shootingDelayRange = new RangeFloat(0.2f, 0.5f);
		gun.shotPrefab = Art.Shot<StraightMovement, BulletBehaviour, WeaponDataProvider_enemy_machinegun>("EnemyBullet", 0.3f, explosion, 10f);
		return go;
	}

	/// <summary>A ship that flies on, steering between far and close points, and drops one bomb where its laser meets the player.</summary>
	static GameObject DronesBomber(GameObject explosion)
	{
		GameObject go = Art.Sphere("Bomber", Vector3.zero, 1.5f, "Enemy");
		go.Add<EnemyDataProvider>();
		PC_spaceship ship = go.Add<PC_spaceship>();
		behaviour_look_to_destiny steer = go.Add<behaviour_look_to_destiny>();
		// Start and repeat are given as pairs, with the first value larger than the second.
		steer.min_rnd_seconds_to_start = new Vector2(6f, 2f);
		steer.min_rnd_seconds_to_repeat = new Vector2(3f, 2f);
		steer.farMin = new Vector3(-100f, 30f, 60f);
		steer.farMax = new Vector3(100f, 50f, 100f);
		// The close box lies 30 to 40 above a 10 by 10 square centred on the origin, the player's
		// position. The far box lies 60 to 100 ahead, 30 to 50 up.
		steer.closeMin = new Vector3(-5f, 30f, -5f);
		steer.closeMax = new Vector3(5f, 40f, 5f);
		steer.min_seconds = 1f;
		steer.seconds_to_complete_180 = 4f;
		steer.synched_behaviours = new PC_spaceship_behaviour[0];
		// Move forward at velocity 20 is added to the ship but is in neither behaviour list. Steer
		// is the only active behaviour.
		go.Add<behaviour_move_forward>().velocity = 20f;
		ship.active_behaviours = new PC_spaceship_behaviour[] { steer };

		TargetShooter bombs = go.Add<TargetShooter>();
		bombs.shootType = EnemyShootType.bomber;
		// The shooter is handed the same steer behaviour, so bombing and steering share one
		// object.
		bombs.lookToDestinyScript = steer;
		bombs.attackLayer = 1 << LayerMask.NameToLayer("Player");
		bombs.shootingPoint = Art.Obj("BombBay", new Vector3(0f, -2f, 0f), go.transform).transform;
		bombs.shootingDelayRange = new RangeFloat(0f, 0.2f);
		bombs.laser = Art.Obj("BombLaser", go.transform).Add<LineRenderer>();
		bombs.groundMarker = Art.Obj("GroundMarker", go.transform);
		bombs.shotPrefab = Art.Shot<FallMovement, BombBehaviour, WeaponDataProvider_enemy_bomb>("EnemyBomb", 0.3f, explosion, 10f);
		// Set on the prefab itself, so every copy instantiated from it carries the Player tag that
		// was given to the player above.
		bombs.shotPrefab.GetComponent<BombBehaviour>().targetTag = "Player";
		return go;
	}
}
