// Level Range: a two-barrel turret on a yawing base (mouse), four bullet types chosen by on-screen buttons or Tab, targets and the HUD hit flags and indicators.
using UnityEngine;

public static partial class Levels
{
	[Level("Range")]
	static void Range()
	{
		GameObject explosion = Art.Explosion();

		// The turret: the base yaws, the head pitches and holds the barrels, the lasers and the camera.
		GameObject turret = Art.Obj("Turret");
		GameObject turretBase = Art.Obj("Base", turret.transform);
		TurningBaseControl baseControl = turretBase.Add<TurningBaseControl>();
		baseControl.goToRotate = turretBase.transform;
		baseControl.rotation_velocity = 30f;
		GameObject head = Art.Obj("Head", new Vector3(0f, 1f, 0f), turretBase.transform);
		Camera cam = Art.MainCamera(new Vector3(0f, 0.5f, 0f), head.transform);

		TurningHeadControl headControl = head.Add<TurningHeadControl>();
		headControl.goToRotate = head.transform;
		headControl.rotation_velocity = 30f;
		headControl.minMaxRotation = new Vector2(-30f, 20f);
		headControl.enemyLayer = 1 << LayerMask.NameToLayer("Enemy");
		headControl.shootingPointLeft = Art.Obj("BarrelLeft", new Vector3(-0.5f, 0f, 2f), head.transform).transform;
		headControl.shootingPointRight = Art.Obj("BarrelRight", new Vector3(0.5f, 0f, 2f), head.transform).transform;
		headControl.laserEndLeft = Art.Obj("LaserEndLeft", new Vector3(-0.5f, 0f, 100f), head.transform).transform;
		headControl.laserEndRight = Art.Obj("LaserEndRight", new Vector3(0.5f, 0f, 100f), head.transform).transform;
		headControl.lrl = Art.Obj("LaserLeft", head.transform).Add<LineRenderer>();
		headControl.lrr = Art.Obj("LaserRight", head.transform).Add<LineRenderer>();
		headControl.bullet = new GameObject[]
		{
			RangeBullet(Art.Shot<StraightMovement, BulletBehaviour, WeaponDataProvider_Needle>("Needle", 0.3f, explosion, 3f), Type_Weapon.bullet),
			RangeBullet(Art.Shot<FallMovement, BombBehaviour, WeaponDataProvider_enemy_bomb>("Bomb", 0.3f, explosion, 3f), Type_Weapon.ball),
			RangeBullet(Art.Shot<StraightSeekerMovement, BulletBehaviour, WeaponDataProvider_SeekerRocket>("SeekerRocket", 0.3f, explosion, 3f), Type_Weapon.ball),
			RangeBullet(Art.Shot<StraightSeekerMovement, BulletBehaviour, WeaponDataProvider_SeekerBullet>("SeekerBullet", 0.3f, explosion, 3f), Type_Weapon.bullet),
		};
		headControl.bullet[1].GetComponent<BombBehaviour>().targetTag = "Enemy";

		// The turret's body: an enemy touching it raises the HUD flag on its side and reports its damage.
		GameObject body = Art.Sphere("PlayerBody", new Vector3(0f, 1f, 0f), 1f, "Player", turret.transform);
		body.GetComponent<SphereCollider>().isTrigger = true;
		TriggerDetection bodyTrigger = body.Add<TriggerDetection>();
		turret.Add<PlayerDamageNotifier>().triggerDetector = bodyTrigger;

		GameObject canvas = Art.UI("HUDCanvas");
		HUDController hud = canvas.Add<HUDController>();
		hud.pow = head.transform;
		hud.deltaForwardCollision = 0.5f;
		hud.hitIndicatorDuration = 1f;
		hud.hitsVisibilityCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
		string[] directions = System.Enum.GetNames(typeof(Type_GUI_hit_effects));
		hud.hitsIndicators_left = System.Array.ConvertAll(directions, d => Art.Image("HitLeftEye_" + d, canvas.transform));
		hud.hitsIndicators_right = System.Array.ConvertAll(directions, d => Art.Image("HitRightEye_" + d, canvas.transform));
		body.Add<HUDCollissionsDetector>().hud = hud;

		GUI3DPositionMarker marker = canvas.Add<GUI3DPositionMarker>();
		marker.cam = cam;
		marker.marker = Art.Image("Marker", canvas.transform).transform;
		headControl.positionMarker = marker;

		// The four bullet buttons along the bottom of a 1920x1080 layout, and a crosshair.
		GameObject gui = Art.Obj("GUI");
		GUIDrawer drawer = gui.Add<GUIDrawer>();
		drawer.nativeResolution = new Vector2(1920f, 1080f);
		drawer.anchorDecoration = new[] { Type_Anchor.center };
		drawer.pixelDecorationPositionTex = new[] { new Vector4(960f, 540f, 64f, 64f) };
		drawer.decorationTextures = new Texture[] { new Texture2D(64, 64) { name = "Crosshair" } };
		drawer.correctDecorationPositionToCenter = new[] { true };
		drawer.anchorInteractive = new Type_Anchor[4];
		drawer.pixelInteractivePositionTex = new Vector4[4];
		drawer.interactiveTextures = new Texture[4];
		drawer.correctInteractivePositionToCenter = new bool[4];
		for (int i = 0; i < 4; i++)
		{
			drawer.anchorInteractive[i] = Type_Anchor.down;
			drawer.pixelInteractivePositionTex[i] = new Vector4(150f + 200f * i, 150f, 160f, 160f);
			drawer.interactiveTextures[i] = new Texture2D(160, 160) { name = headControl.bullet[i].name + "Button" };
			drawer.correctInteractivePositionToCenter[i] = true;
		}
		drawer.matON = Art.Mat("ButtonOn");
		drawer.matOff = Art.Mat("ButtonOff");
		GUIActions actions = gui.Add<GUIActions>();
		actions.GUIDrawerScript = drawer;
		actions.turnHeadScript = headControl;

		// Targets on the Enemy layer, tagged for the bombs: ahead, to the right, and on the ground 5 from where the bombs land.
		RangeTarget("TargetAhead", new Vector3(0f, 1f, 30f));
		RangeTarget("TargetRight", new Vector3(30f, 1f, 0f));
		RangeTarget("TargetLow", new Vector3(0f, -3.8f, 7f));
		Art.Sphere("Ground", new Vector3(0f, -504f, 0f), 500f);

		// An enemy that the designer lets fly at the turret from the left.
		GameObject intruder = Art.Sphere("Intruder", new Vector3(-30f, 1f, 1f), 1f, "Enemy");
		intruder.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		intruder.Add<behaviour_move_forward>().velocity = 15f;
		intruder.Add<EnemyDataProvider>();
		intruder.Add<DieAfterSeconds>().secondsToDie = 4f;
		intruder.SetActive(false);
	}

	/// <summary>A bullet type of the turret, tagged so that the tests can count them.</summary>
	static GameObject RangeBullet(GameObject shot, Type_Weapon type)
	{
		shot.tag = "Bullet";
		shot.Add<WeaponStats>().type = type;
		return shot;
	}

	static void RangeTarget(string name, Vector3 position)
	{
		GameObject go = Art.Sphere(name, position, 1.5f, "Enemy");
		go.tag = "Enemy";
		go.Add<TargetBehaviour>().damageTrigger = go.Add<DamageNotifier>();
	}
}
