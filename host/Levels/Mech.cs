// Level Mech: the mech cockpit with its three guns (simple, single lock, multi lock), its turn, the cockpit and satellite views and the satellite shooter.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	/// <summary>The scene's listener of the lock systems' events (they call it on every lock).</summary>
	class MechLockListener : I_AimEventListener
	{
		/// <summary>
		/// All three handlers have empty bodies. The lock systems get an object to call, and the
		/// calls change nothing here.
		/// </summary>
		public void OnLockOnStarted() { }
		public void OnLockOnEnded() { }
		public void OnLockOnCompleted(GameObject[] enemy) { }
	}

	[Level("Mech")]
	static void Mech()
	{
		// A one-bit mask for the Enemy layer, which the three spheres below are placed on.
		LayerMask enemies = 1 << LayerMask.NameToLayer("Enemy");
		Art.Sphere("Enemy1", new Vector3(5, 3, 30), 1.5f, "Enemy");
		Art.Sphere("Enemy2", new Vector3(-5, 3, 30), 1.5f, "Enemy");
		Art.Sphere("Enemy3", new Vector3(0, 10, 30), 1.5f, "Enemy");

		GameObject mech = Art.Obj("Mech");
		// The turn acts on the mech root, which carries the cockpit, torso, guns and chassis pivot
		// with it.
		MechRotationAction rotation = mech.Add<MechRotationAction>();
		rotation.tfToRotate = mech.transform;
		rotation.secondsPerDegree = 0.02f;

		GameObject cockpit = Art.Obj("CockpitCamSystem", new Vector3(0, 3, 0), mech.transform);
		Camera cam = Art.MainCamera(Vector3.zero, cockpit.transform);

		// The torso compares its own transform with the cockpit camera's, with delta 0.95 and one
		// second to rotate.
		DotProduct torso = Art.Obj("Torso", new Vector3(0, 2, 0), mech.transform).Add<DotProduct>();
		torso.a = torso.transform;
		torso.b = cam.transform;
		torso.delta = 0.95f;
		torso.timeToRotate = 1;

		// The cockpit HUD: the crosshair the lock systems tint or fill.
		GameObject hud = Art.UI("CockpitHUD");
		RawImage crosshair = Art.UI("Crosshair", hud.transform).Add<RawImage>();
		Image lockFill = Art.Image("LockFill", hud.transform);

		// One shooting point, one bullets folder and one prefab array are shared by all three guns
		// through MechGun.
		Transform shootingPoint = Art.Obj("ShootingPoint", new Vector3(0, 2, 2), mech.transform).transform;
		Transform bullets = Art.Obj("Bullets").transform;
		GameObject bullet = Art.Obj("Bullet");
		bullet.Add<StraightMovement>().dataProvider = bullet.Add<WeaponDataProvider_Ball>();
		GameObject seeker = Art.Obj("Seeker");
		seeker.Add<StraightSeekerMovement>().dataProvider = seeker.Add<WeaponDataProvider_SeekerBullet>();
		// Index 0 is the plain bullet and index 1 is the seeker. Every gun receives this same
		// array.
		GameObject[] bulletPrefabs = { Art.Prefab(bullet), Art.Prefab(seeker) };

		// One listener instance is shared by the single and multi lock systems.
		MechLockListener listener = new MechLockListener();

		GameObject simpleGun = Art.Obj("SimpleGun", mech.transform);
		SimpleAimingSystem simple = simpleGun.Add<SimpleAimingSystem>();
		simple.type = Type_AimSystem.manual;
		MechGun(simpleGun, simple, shootingPoint, bullets, bulletPrefabs);

		GameObject lockGun = Art.Obj("LockGun", mech.transform);
		SimpleLockAimingSystem single = lockGun.Add<SimpleLockAimingSystem>();
		single.type = Type_AimSystem.singlelockOn;
		single.cam = cam;
		single.targetMask = enemies;
		single.maxLockDistance = 100;
		single.aimImages = new[] { crosshair };
		single.lockedColor = new Color(1, 0, 0, 1);
		single.notifyMe = listener;
		MechGun(lockGun, single, shootingPoint, bullets, bulletPrefabs);
		// Only SimpleGun stays active. The lock guns are built and wired, then deactivated.
		lockGun.SetActive(false);

		GameObject multiGun = Art.Obj("MultiLockGun", mech.transform);
		MultiLockAimingSystem multi = multiGun.Add<MultiLockAimingSystem>();
		multi.type = Type_AimSystem.multiLockOn;
		multi.cam = cam;
		multi.targetMask = enemies;
		multi.maxLockDistance = 100;
		// The multi lock gun places markers from a prefab, with 1 second per lock and 3 to shoot,
		// filling the Image created in the HUD.
		multi.lockedOnMarkerPrefab = Art.Prefab(Art.Obj("LockMarker"));
		multi.secondsToCompleteLockOn = 1;
		multi.secondsToShoot = 3;
		multi.lockonImages = new[] { lockFill };
		multi.notifyMe = listener;
		MechGun(multiGun, multi, shootingPoint, bullets, bulletPrefabs);
		multiGun.SetActive(false);

		// The satellite view: its camera glides from behind the mech to the sky; its aim point lies ahead of it on the ground.
		Transform pivotChasis = Art.Obj("PivotChasis", new Vector3(0, 5, -6), mech.transform).transform;
		// A pitch of 90 turns the pivot's forward straight down from its height of 60.
		Transform pivotSatellite = Art.Obj("PivotSatellite", new Vector3(0, 60, 20)).transform;
		pivotSatellite.eulerAngles = new Vector3(90, 0, 0);
		GameObject chasis = Art.Obj("ChasisCamSystem", pivotChasis);
		GameObject satelliteCam = Art.Obj("SatelliteCamera", chasis.transform);
		// This camera is tagged MainCamera too.
		satelliteCam.tag = "MainCamera";
		satelliteCam.Add<Camera>();
		// The aim point is 60 ahead of the satellite camera. Facing down from y = 60, that
		// distance reaches y = 0.
		Transform aimPoint = Art.Obj("AimPoint", new Vector3(0, 0, 60), satelliteCam.transform).transform;

		GameObject satelliteHud = Art.UI("SatelliteHUD");
		GameObject target = Art.Obj("SatelliteTarget", new Vector3(30, 0, 20));
		// The shooter sits on the target object, which also holds the laser and lock-on mark. Its
		// gun is a child of the satellite pivot.
		SatelliteShooter shooter = target.Add<SatelliteShooter>();
		shooter.distanceLabel = Art.Text("Distance", satelliteHud.transform);
		shooter.aimPoint = aimPoint;
		shooter.shootingPoint = Art.Obj("SatelliteGun", pivotSatellite).transform;
		shooter.laser = Art.Obj("Laser", target.transform).Add<LineRenderer>();
		shooter.startColor = Color.white;
		shooter.endColor = new Color(1, 0, 0, 1);
		shooter.lockOn = Art.Obj("LockOn", target.transform);
		shooter.lockOn.Add<MeshRenderer>().sharedMaterial = Art.Mat("LockOn");
		shooter.shotPrefab = Art.Prefab(Art.Obj("SatelliteShot"));

		POWController cockpitPow = Art.Obj("CockpitPOW").Add<POWController>();
		cockpitPow.associatedObjects = new[] { hud };
		// The cockpit controller gets an empty script list. The satellite controller is given the
		// shooter.
		cockpitPow.associatedScripts = new MonoBehaviour[0];
		POWController satellitePow = Art.Obj("SatellitePOW").Add<POWController>();
		satellitePow.associatedObjects = new[] { satelliteHud };
		satellitePow.associatedScripts = new MonoBehaviour[] { shooter };

		GameObject views = Art.Obj("Views");
		CamerasSwitch cameras = views.Add<CamerasSwitch>();
		cameras.cockpitCamSystem = cockpit;
		cameras.chasisCamSystem = chasis;
		cameras.pivotChasis = pivotChasis;
		cameras.pivotSatellite = pivotSatellite;
		cameras.cockpitPOWController = cockpitPow;
		cameras.satellitePOWController = satellitePow;
		// The switcher links both camera systems, both pivots and both POW controllers, with a
		// 2-second transition. The arrow keys step it back and forward.
		cameras.transitionTime = 2;
		CameraSwitchController keys = views.Add<CameraSwitchController>();
		keys.switcher = cameras;
		keys.keyCodePrevious = KeyCode.LeftArrow;
		keys.keyCodeNext = KeyCode.RightArrow;
	}

	/// <summary>
	/// Adds a MechShootAction to the gun and binds it to that gun's aiming system and the shared
	/// shooting point, folder and prefabs.
	/// </summary>
	static void MechGun(GameObject gun, PC_AimingSystem aim, Transform shootingPoint, Transform bullets, GameObject[] bulletPrefabs)
	{
		MechShootAction shoot = gun.Add<MechShootAction>();
		shoot.mechAim = aim;
		shoot.shootingPoint = shootingPoint;
		shoot.bulletsFolder = bullets;
		shoot.bullet = bulletPrefabs;
	}
}
