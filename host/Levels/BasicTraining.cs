// Level BasicTraining: the training stage of the wave in BasicTrainingStaticData.waveIndex (the player rig, HUD, shield, enemies, bombs and the scoreboard).
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	[Level("BasicTraining")]
	static void BasicTraining()
	{
		// Play Games: the main menu's object when it was kept, else one of the stage's own.
		if (EngineHost.Find("GPGManager") == null)
		{
			// A GPGManager is made only when Find returns none, so one kept from the main menu is
			// not duplicated.
			GameObject gpg = Art.Obj("GPGManager");
			gpg.Add<GPGManager>();
			gpg.Add<DontDestroyOnLoad>();
		}

		GameObject stage = Art.Obj("GameController");
		GameController game = stage.Add<GameController>();
		// The configuration sits on the same object as the controller it is handed to.
		game.basicTrainingConfiguration = stage.Add<BasicTrainingConfiguration>();

		// The player: camera (the gaze), shooting points, one aiming system per weapon, the shield.
		GameObject player = Art.Obj("Player");
		// The camera is a child of the player at its origin, so the gaze is the player's view.
		Camera cam = Art.MainCamera(Vector3.zero, player.transform);
		// Both shooting points are children of the camera, one unit ahead, so they follow the
		// gaze.
		Transform shootingPoint = Art.Obj("ShootingPoint", new Vector3(0.5f, -0.5f, 1f), cam.transform).transform;
		// The low point serves only weapons flagged in useLowShootingPoint, here the
		// multi-missile.
		Transform lowShootingPoint = Art.Obj("LowShootingPoint", new Vector3(0f, -1.5f, 1f), cam.transform).transform;

		GameObject hud = Art.UI("HUD");
		Image crossHair = Art.Image("CrossHair", hud.transform);
		RawImage aimRing = Art.UI("AimRing", hud.transform).Add<RawImage>();
		Image lockOnFill = Art.Image("LockOnFill", hud.transform);

		PlayerControl control = player.Add<PlayerControl>();
		control.gazeCamera = cam;
		// The decode mask uses the "Bomb" layer, the same one Bomb() puts on the bomb object, so
		// the gaze can rest on its decode area.
		control.decodeLayer = StagePrefabs.Mask("Bomb");
		control.shootingPoint = shootingPoint;
		control.lowShootingPoint = lowShootingPoint;
		control.crossHair = crossHair;
		// The aiming systems are in weapon order (plasma, laser, multi-missile, missile), matching
		// every array PlayerWeapons fills, so the multi-lock system is the third.
		control.aimingSystems = new PC_AimingSystem[]
		{
			SingleLock("AimPlasma", player.transform, cam, aimRing),
			SingleLock("AimLaser", player.transform, cam, aimRing),
			MultiLock("AimMultiMissile", player.transform, cam, lockOnFill),
			SingleLock("AimMissile", player.transform, cam, aimRing),
		};

		// The shield is a trigger sphere of radius 2 on the player layer.
		GameObject shield = Art.Sphere("Shield", Vector3.zero, 2f, StagePrefabs.PlayerLayer, player.transform);
		shield.GetComponent<SphereCollider>().isTrigger = true;
		ShieldControl shieldControl = shield.Add<ShieldControl>();
		shieldControl.damageTrigger = shield.Add<DamageNotifier>();
		shieldControl.gameController = game;
		// The shield starts full, its life equal to its maximum of 4.
		shieldControl.shieldMaxLife = 4;
		shieldControl.shieldLife = 4;
		shieldControl.secondsToReloadShield = 45;
		shieldControl.shieldSound = new[] { Art.Clip("ShieldUp0"), Art.Clip("ShieldUp1"), Art.Clip("ShieldUp2") };
		shieldControl.shieldHitSound = new[] { Art.Clip("ShieldHit0"), Art.Clip("ShieldHit1"), Art.Clip("ShieldHit2") };
		shieldControl.playerExplossion = StagePrefabs.Effect("PlayerExplosion");
		shieldControl.playerExplossionSound = Art.Clip("PlayerExplosion", 2f);
		shieldControl.secondsToCompleteWhite = 0.5f;
		GameObject shieldEffect = Art.Obj("ShieldEffect", shield.transform);
		AnimationUVPerIteration uv = shieldEffect.Add<AnimationUVPerIteration>();
		uv.rend = shieldEffect.Add<MeshRenderer>();
		uv.rend.sharedMaterial = Art.Mat("ShieldEffect");
		shieldControl.shieldAnimator = uv;
		ShieldHUDAnimator shieldHud = Art.UI("ShieldHUD", hud.transform).Add<ShieldHUDAnimator>();
		// Six bars on the left; the right side gets an empty array rather than null.
		shieldHud.shieldBarsL = new Image[6];
		for (int i = 0; i < 6; i++) shieldHud.shieldBarsL[i] = Art.Image("ShieldBar" + i, shieldHud.transform);
		shieldHud.shieldBarsR = new Image[0];
		shieldControl.shieldHUDAnimator = shieldHud;

		// HUD: messages and the stage clock, the score, the white fade.
		GameMessagesController messages = Art.UI("Messages", hud.transform).Add<GameMessagesController>();
		messages.gameController = game;
		// Each message slot is a one-element array of Text.
		messages.big1Text = new[] { Art.Text("Big1", messages.transform) };
		messages.big2Text = new[] { Art.Text("Big2", messages.transform) };
		messages.creditsText = new[] { Art.Text("Credits", messages.transform) };

		ScoreController score = Art.UI("Score", hud.transform).Add<ScoreController>();
		score.newScoreText = Art.UI("NewScore", score.transform).Add<HUDTextController>();
		// Each HUD text controller gets a Text on its own object.
		score.newScoreText.text = new[] { score.newScoreText.gameObject.Add<Text>() };
		score.TotalScoreText = Art.UI("TotalScore", score.transform).Add<HUDTextController>();
		score.TotalScoreText.text = new[] { score.TotalScoreText.gameObject.Add<Text>() };

		Image white = Art.Image("Fade", hud.transform);
		white.color = Color.white;
		// This one white fade tween is handed both to the shield and to the game controller as
		// colTween.
		ColorTween fade = white.gameObject.Add<ColorTween>();
		fade.graphic = white;
		shieldControl.toWhiteView = fade;

		// Static data, the action zone and the enemies.
		WeaponsStaticDataLoader weapons = StagePrefabs.Loaders(player.transform);
		// The weapon arrays are filled only after Loaders has made the loader.
		PlayerWeapons(weapons);
		StagePrefabs.ActionZone(100f);
		GameObject[] enemies = StagePrefabs.Enemies(weapons.enemyWeapon[0]);
		// The creator gets the player's transform and the game controller, while ARBattle passes
		// none.
		EnemiesCreatorSphere creator = StagePrefabs.Creator("Enemies", enemies, player.transform, game);

		game.playerControl = control;
		game.shieldControl = shieldControl;
		game.gameMSGController = messages;
		// The enemy creator's object is the one marked for deletion when the game is completed.
		game.deleteOnGameCompletion = creator.gameObject;
		game.playerLookingDirection = cam.transform;
		game.colTween = fade;
		game.enemyGenerator = creator;
		game.scoreController = score;
		game.totalTime = Art.Text("TotalTime", hud.transform);

		// Each is registered as a prefab under its object's name ("bombBasic",
		// "IntermitentLightAnimator", "ScoreBoardGO"), so Resources.Load finds it by that name.
		Art.Resource(Bomb());
		Art.Resource(LightAnimator());
		Art.Resource(Scoreboard());
	}

	static SimpleLockAimingSystem SingleLock(string name, Transform parent, Camera cam, RawImage aimRing)
	{
		// Three weapons share these single-lock settings; only the name differs.
		SimpleLockAimingSystem aim = Art.Obj(name, parent).Add<SimpleLockAimingSystem>();
		aim.type = Type_AimSystem.singlelockOn;
		aim.cam = cam;
		aim.targetMask = StagePrefabs.Mask(StagePrefabs.EnemyLayer);
		aim.maxLockDistance = 200f;
		aim.aimImages = new[] { aimRing };
		// Pure red is the lock colour.
		aim.lockedColor = new Color(1, 0, 0);
		return aim;
	}

	static MultiLockAimingSystem MultiLock(string name, Transform parent, Camera cam, Image lockOnFill)
	{
		MultiLockAimingSystem aim = Art.Obj(name, parent).Add<MultiLockAimingSystem>();
		aim.type = Type_AimSystem.multiLockOn;
		aim.cam = cam;
		aim.targetMask = StagePrefabs.Mask(StagePrefabs.EnemyLayer);
		aim.maxLockDistance = 200f;
		// Each multi-lock system gets its own lock-marker prefab.
		aim.lockedOnMarkerPrefab = Art.Prefab(Art.Obj("LockMarker"));
		aim.lockonImages = new[] { lockOnFill };
		// Three seconds to shoot and one second to complete a lock-on.
		aim.secondsToShoot = 3f;
		aim.secondsToCompleteLockOn = 1f;
		return aim;
	}

	/// <summary>The four weapons by Type_PlayerWeapon: plasma, laser, multi-missile, homing missile.</summary>
	static void PlayerWeapons(WeaponsStaticDataLoader weapons)
	{
		// Every array here is indexed alike by weapon: plasma, laser, multi-missile, missile.
		weapons.homming = new[] { false, false, true, true };
		weapons.useLowShootingPoint = new[] { false, false, true, false };
		weapons.weapon = new[] { SingleShot("Plasma"), SingleShot("Laser"), MultiMissile(), SingleShot("Missile") };
		weapons.weaponCrossHair = new[] { Art.Sprite("PlasmaCross"), Art.Sprite("LaserCross"), Art.Sprite("MultiMissileCross"), Art.Sprite("MissileCross") };
		weapons.weaponCrossHairColor = new[] { new Color(0, 1, 1), new Color(1, 0, 0), new Color(1, 0.92f, 0.016f), new Color(0, 1, 0) };
		LayerMask enemy = StagePrefabs.Mask(StagePrefabs.EnemyLayer);
		// All four weapons hit the enemy layer.
		weapons.weaponLayerMask = new[] { enemy, enemy, enemy, enemy };
		weapons.weaponSound = new[] { Art.Clip("PlasmaShot"), Art.Clip("LaserShot"), Art.Clip("MultiMissileShot"), Art.Clip("MissileShot") };
		weapons.weaponExplossion = new[] { StagePrefabs.Effect("PlasmaHit"), StagePrefabs.Effect("LaserHit"), StagePrefabs.Effect("MultiMissileHit"), StagePrefabs.Effect("MissileHit") };
		weapons.weaponExplossionSound = new[] { Art.Clip("PlasmaHit"), Art.Clip("LaserHit"), Art.Clip("MultiMissileHit"), Art.Clip("MissileHit") };
		weapons.multiWeaponSingleSound = new[] { Art.Clip("MultiMissileLaunch") };
	}

	static GameObject SingleShot(string name)
	{
		GameObject go = StagePrefabs.Projectile(name);
		// Each single shot gets a trail of its own.
		go.Add<SingleMissileBehaviour>().proyectileTrail = StagePrefabs.Trail(go);
		return Art.Prefab(go);
	}

	static GameObject MultiMissile()
	{
		GameObject go = Art.Obj("MultiMissile");
		MultiMissileBehaviour multi = go.Add<MultiMissileBehaviour>();
		// The projectile count equals the length of the missile array, 5.
		multi.numberProjectiles = 5;
		multi.missileBehaviour = new MissileBehaviour[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject child = StagePrefabs.Projectile("Missile" + i, go.transform);
			// Missiles sit 0.5 apart, centered: i = 0 gives x = -1 and i = 4 gives x = 1.
			child.transform.localPosition = new Vector3((i - 2) * 0.5f, 0f, 0f);
			// Each is pitched -15 degrees and yawed (i - 2) * 15, a fan from -30 to 30 degrees.
			child.transform.localEulerAngles = new Vector3(-15f, (i - 2) * 15f, 0f);
			MissileBehaviour missile = child.Add<MissileBehaviour>();
			missile.multiMissileBehaviour = multi;
			missile.proyectileTrail = StagePrefabs.Trail(child);
			multi.missileBehaviour[i] = missile;
		}
		return Art.Prefab(go);
	}

	/// <summary>The bomb GameController loads: a spinning core and the decode area the gaze rests on.</summary>
	static GameObject Bomb()
	{
		GameObject root = Art.Obj("bombBasic");
		GameObject bomb = Art.Obj("Bomb", root.transform);
		// The layer name matches the decode mask the player control reads.
		bomb.layer = LayerMask.NameToLayer("Bomb");
		BombControl control = bomb.Add<BombControl>();
		SphereCollider area = bomb.Add<SphereCollider>();
		// The decode area is a sphere of radius 4.
		area.radius = 4f;
		control.decodeCollider = area;
		// mainGO is the root, not the bomb child, and the core is the root's other child.
		control.mainGO = root.transform;
		GameObject core = Art.Obj("Core", root.transform);
		control.core = core.Add<MeshRenderer>();
		control.core.sharedMaterial = Art.Mat("BombCore");
		control.matDisabled = Art.Mat("BombCoreDisabled");
		control.tfToRotate = core.transform;
		control.bombExplossionSound = Art.Clip("BombBlast", 10f);
		control.alarm30Seconds = new[] { Art.Clip("BombAlarm0"), Art.Clip("BombAlarm1"), Art.Clip("BombAlarm2") };
		// An undecoded bomb's blast grows to 300 and targets the player; a decoded one grows to
		// 160 and hits enemies instead.
		control.bombExplossionGO = Wave("BombExplosion", false, 300f);
		control.bombHackedExplossionGO = Wave("BombHackedExplosion", true, 160f);
		return root;
	}

	/// <summary>A bomb's blast: a small sphere, then a big one that reaches the player and kills him,
	/// or, when the bomb was decoded, a smaller one that hurts the enemies around it.</summary>
	static GameObject Wave(string name, bool attackEnemies, float finalSize)
	{
		GameObject go = Art.Obj(name);
		waveEffectControl wave = go.Add<waveEffectControl>();
		// attackEnemies true flags the blast as one that hurts enemies.
		wave.attackMacs = attackEnemies;
		GameObject sphere = Art.Obj("Sphere", go.transform);
		SphereCollider col = sphere.Add<SphereCollider>();
		col.radius = 0.5f;
		col.isTrigger = true;
		// The sphere starts at zero scale.
		sphere.transform.localScale = Vector3.zero;
		wave.explossionSphere = sphere.transform;
		wave.triggerDetection = sphere.Add<TriggerDetection>();
		TweenColor tween = sphere.Add<TweenColor>();
		tween.rend = sphere.Add<MeshRenderer>();
		tween.rend.sharedMaterial = Art.Mat(name);
		// The final colour is white at zero alpha, so the sphere fades out.
		tween.finalColor = new Color(1, 1, 1, 0);
		wave.tweenColor = new[] { tween };
		wave.tweenDelaySeconds = 0.5f;
		wave.sphereSize = 40f;
		wave.sphereFinalSize = finalSize;
		wave.playerLayer = StagePrefabs.Mask(StagePrefabs.PlayerLayer);
		wave.enemiesLayer = StagePrefabs.Mask(StagePrefabs.EnemyLayer);
		wave.anim = go.Add<Animation>();
		// The clip added and animName are the same string, "Blast".
		wave.anim.AddClip("Blast");
		wave.animName = "Blast";
		wave.speed = 1f;
		wave.secondsToMiniSphere = 1f;
		wave.secondsToWaitToExplode = 1f;
		wave.secondsToDestroy = 2f;
		wave.lookToDestiny = true;
		return Art.Prefab(go);
	}

	/// <summary>The bombs' warning light, deployed once for all of them.</summary>
	static GameObject LightAnimator()
	{
		GameObject go = Art.Obj("IntermitentLightAnimator");
		intermitentLight light = go.Add<intermitentLight>();
		light.mat = Art.Mat("WarningLight");
		light.intensity = 1f;
		light.secondsToComplete = 0.5f;
		// This object is returned unchanged; Art.Resource turns it into a prefab.
		return go;
	}

	/// <summary>The end of stage board: results, and two gaze buttons (continue to the training room, retry).</summary>
	static GameObject Scoreboard()
	{
		GameObject go = Art.Obj("ScoreBoardGO");
		OptionsPickerController picker = go.Add<OptionsPickerController>();
		// The picker's mask uses the "Buttons" layer, which GazeButton puts on its spheres.
		picker.layer = StagePrefabs.Mask("Buttons");
		BasicTrainingScoreboardDataLoad data = go.Add<BasicTrainingScoreboardDataLoad>();
		data.waveText = Art.Text("Wave", go.transform);
		data.subWaveText = Art.Text("SubWave", go.transform);
		data.secondsText = Art.Text("Time", go.transform);
		data.oldCreditsText = Art.Text("OldCredits", go.transform);
		data.creditsText = Art.Text("Reward", go.transform);
		data.totalCreditsText = Art.Text("TotalCredits", go.transform);
		data.recordText = Art.Text("Record", go.transform);
		data.scoreText = Art.Text("FinalScore", go.transform);
		data.shootingScoreText = Art.Text("ShootingScore", go.transform);
		data.timeScoreText = Art.Text("TimeScore", go.transform);
		data.defeatReasonText = Art.Text("DefeatReason", go.transform);
		data.newRecordMark = Art.Obj("NewRecord", go.transform);
		data.victoryPanel = Art.Obj("VictoryPanel", go.transform);
		data.defeatPanel = Art.Obj("DefeatPanel", go.transform);
		// The record mark and both result panels start hidden.
		data.newRecordMark.SetActive(false);
		data.victoryPanel.SetActive(false);
		data.defeatPanel.SetActive(false);

		ButtonsDetection buttons = go.Add<ButtonsDetection>();
		// An empty array rather than null.
		buttons.colliders = new Collider[0];
		buttons.countDownBeep = Art.Clip("Beep", 0.2f);
		buttons.countDownCompletedBeep = Art.Clip("BeepDone", 0.5f);
		// The two buttons stand 12 apart, 25 units ahead; continue loads TrainingRoom and retry
		// reloads BasicTraining.
		GazeButton("ContinueButton", new Vector3(-6, 0, 25), "CONTINUE", "TrainingRoom", go.transform);
		GazeButton("RetryButton", new Vector3(6, 0, 25), "RETRY", "BasicTraining", go.transform);
		return go;
	}

	static void GazeButton(string name, Vector3 position, string text, string level, Transform parent)
	{
		// Each gaze button is a sphere of radius 3 on the "Buttons" layer.
		GameObject button = Art.Sphere(name, position, 3f, "Buttons", parent);
		MenuOptionData option = button.Add<MenuOptionData>();
		option.mainText = text;
		option.secondaryText = "";
		ChangeScreen change = button.Add<ChangeScreen>();
		change.newScreen = level;
		// Completing the option runs its ChangeScreen, which names the level to load.
		option.actionOnCompletion = change;
	}
}
