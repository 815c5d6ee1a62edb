// Level TutorialBTBasic: ARI's basic tutorial (targets to shoot, marking ARI, MAC's flight and shots, the shield), then the stage; with the rig both tutorials share.
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	/// <summary>
	/// Builds the basic tutorial scene. It creates the shared rig, ARI and fade, then the orb
	/// materials, three hidden targets, a shooting mark, MAC's shot prefab and MAC itself, and
	/// finally hands every piece to ARITutorialScript. That script's stage to load is
	/// "BasicTraining".
	/// </summary>
	[Level("TutorialBTBasic")]
	static void TutorialBTBasic()
	{
		GameObject canvas = Art.UI("Canvas");
		PlayerControl player = TutorialPlayer(canvas.transform);
		Camera cam = player.gazeCamera;
		// ARI is placed at (-3, 0, 6), the same spot the bomb tutorial uses.
		Collider ari = TutorialAri(new Vector3(-3, 0, 6));
		ColorTween fade = TutorialFade(canvas.transform);

		OrbeStaticDataLoader orbeData = Art.Obj("OrbeStaticData").Add<OrbeStaticDataLoader>();
		orbeData.player = player.transform;
		orbeData.rotatorGuide = Art.Obj("RotatorGuide").transform;
		// Three level materials in order: index 0 blue, index 1 yellow, index 2 red.
		orbeData.levels = new[] { TutorialMat("OrbeLevel0", new Color(0, 0, 1, 1)), TutorialMat("OrbeLevel1", new Color(1, 0.92f, 0.016f, 1)), TutorialMat("OrbeLevel2", new Color(1, 0, 0, 1)) };

		// One explosion prefab is shared by all three targets.
		GameObject targetExplossion = Art.Prefab(Art.Obj("TargetExplossion"));
		// Each target's DamageNotifier points at a LifeControl that takes no damage itself (the target
		// control takes it): the player's missiles hit only what is not dead.
		GameObject[] targets = new GameObject[3];
		Vector3[] places = { new Vector3(-6, 2, 20), new Vector3(0, 4, 22), new Vector3(6, 2, 20) };
		for (int i = 0; i < targets.Length; i++)
		{
			GameObject target = Art.Sphere("Target" + (i + 1), places[i], 1f, "Enemy");
			// Each target starts at 1% scale and carries a TweenSize, which its
			// TrainingTargetControl receives.
			target.transform.localScale = Vector3.one * 0.01f;
			DamageNotifier notifier = target.Add<DamageNotifier>();
			LifeControl life = target.Add<LifeControl>();
			// The LifeControl and DamageNotifier point at each other, and the target has 1 life.
			life.damageTrigger = notifier;
			life.life = 1;
			notifier.lifeControl = life;
			TrainingTargetControl control = target.Add<TrainingTargetControl>();
			control.tweenSize = target.Add<TweenSize>();
			control.damageNotifier = notifier;
			control.explossion = targetExplossion;
			// The targets start inactive; the tutorial receives them through its targets array.
			target.SetActive(false);
			targets[i] = target;
		}

		// The mark MAC fires its first shot at: a board its shot explodes on.
		GameObject mark = Art.Sphere("ShootingMark", new Vector3(12, 0, 14), 1f);
		// The mark has a DamageNotifier but, unlike the targets, no LifeControl.
		mark.Add<DamageNotifier>();

		// MAC's shot flies at its target (StraightSeekerMovement) and explodes on the first collider with a
		// DamageNotifier it touches (BulletBehaviour): the mark, or the player's shield.
		GameObject shot = Art.Obj("MACShot");
		SphereCollider shotCollider = shot.Add<SphereCollider>();
		shotCollider.isTrigger = true;
		shotCollider.radius = 0.5f;
		// The movement and BulletBehaviour share one data provider on the shot.
		WeaponDataProvider_SeekerBullet shotData = shot.Add<WeaponDataProvider_SeekerBullet>();
		shot.Add<StraightSeekerMovement>().dataProvider = shotData;
		BulletBehaviour bullet = shot.Add<BulletBehaviour>();
		bullet.dataProvider = shotData;
		// The explosion is placed at the shot's own transform.
		bullet.TFExplossion = shot.transform;
		bullet.PSDie = Art.Prefab(Art.Obj("MACShotExplossion"));
		bullet.triggers = new[] { shot.Add<TriggerDetection>() };
		Art.Prefab(shot);

		GameObject mac = Art.Obj("MAC", new Vector3(0, 30, 80));
		// MAC starts far off at (0, 30, 80), scaled to 1%.
		mac.transform.localScale = Vector3.one * 0.01f;
		MeshRenderer macBody = mac.Add<MeshRenderer>();
		macBody.sharedMaterial = Art.Mat("MACBody");
		AudioSource macSound = mac.Add<AudioSource>();
		macSound.clip = Art.Clip("MACEngine", 4f);
		macSound.loop = true;
		LookTo macLook = mac.Add<LookTo>();
		// The same LookTo initially faces the gaze camera; the tutorial also receives it as
		// macLookToTarget.
		macLook.goToLookAt = cam.transform;
		OrbeType2SubControlTutorial macControl = mac.Add<OrbeType2SubControlTutorial>();
		macControl.target = mark.transform;
		macControl.alertAudio = Art.Clip("MACAlert", 1f);
		macControl.colTween = mac.Add<ColorTweener1Mat>();
		macControl.weapon = shot;
		macControl.ring1 = Art.Obj("Ring1", mac.transform).transform;
		macControl.ring2 = Art.Obj("Ring2", mac.transform).transform;
		// The shooting point is one unit in front of MAC along its local z axis.
		macControl.shootingPoint = Art.Obj("MACShootingPoint", new Vector3(0, 0, 1), mac.transform).transform;
		macControl.rend = macBody;

		PlayerAimMark aimMark = player.gameObject.Add<PlayerAimMark>();
		// The aim mark and the tutorial each get their own picker, and both cast against the
		// Interactive layer.
		aimMark.optionsPicker = TutorialPicker(player.gameObject, cam);

		GameObject tutorialGO = Art.Obj("Tutorial");
		ARITutorialScript tutorial = tutorialGO.Add<ARITutorialScript>();
		tutorial.optionsPicker = TutorialPicker(tutorialGO, cam);
		tutorial.skipMessage = new[] { TutorialSkipText(canvas.transform) };
		// ARI's collider is used both to skip speeches and as the droidCollider.
		tutorial.skipAudioCollider = ari;
		// Must equal this scene's [Level] name and the wave panel's tutorialLevel string.
		tutorial.tutorialLevel = "TutorialBTBasic";
		tutorial.stageToLoadOnFinished = "BasicTraining";
		tutorial.secondsToStart = 1f;
		tutorial.secondsToAction = 1f;
		tutorial.speechToTargets = Art.Clip("SpeechToTargets", 8f);
		tutorial.targetsAppearingSound = Art.Clip("TargetsAppearing", 1f);
		tutorial.targets = targets;
		tutorial.secondsBetweenTargetChecks = 1f;
		tutorial.shootMeDown = Art.Clip("ShootMeDown", 2f);
		tutorial.droidCollider = ari;
		tutorial.secondsBetweenShootMeDownMessages = 8f;
		tutorial.speechAfterTargets = Art.Clip("SpeechAfterTargets", 5f);
		tutorial.speechMACIntroduction = Art.Clip("SpeechMACIntroduction", 5f);
		tutorial.macMovement = mac.Add<TranslateOrbeCurved>();
		tutorial.macTweenSize = mac.Add<TweenSize>();
		tutorial.macRotation = mac.Add<RotateOrbe>();
		tutorial.macLookToTarget = macLook;
		tutorial.placeToShootTo = mark.transform;
		tutorial.anchor = Art.Obj("MACAnchor", new Vector3(20, 15, 45)).transform;
		// MAC's anchor is at (20, 15, 45) and its destination at (0, 3, 14), both between its
		// start and the player at the origin.
		tutorial.destiny = Art.Obj("MACPlace", new Vector3(0, 3, 14)).transform;
		tutorial.speechAfterMACIntroduction = Art.Clip("SpeechAfterMACIntroduction", 5f);
		tutorial.speechShieldIntroduction = Art.Clip("SpeechShieldIntroduction", 5f);
		// The tutorial receives the shield collider, which starts disabled. The same fade drives
		// both the shield's white view and the tutorial's toColor.
		tutorial.playerCollider = TutorialShield(player.transform, canvas.transform, fade);
		tutorial.speechAfterShieldEvent = Art.Clip("SpeechAfterShieldEvent", 5f);
		tutorial.MACSound = macSound;
		tutorial.aimMarker = aimMark;
		tutorial.toColor = fade;
		tutorial.macControl = macControl;
	}

	/// <summary>
	/// The tutorials' player rig: the gaze camera, PlayerControl with the single homing missile
	/// (weapon 3, locked by SimpleLockAimingSystem) and the gaze decoding on the Bomb layer, the weapons
	/// data, the sound center with ARI's speaker icon, and the action zone missiles leave.
	/// </summary>
	static PlayerControl TutorialPlayer(Transform canvas)
	{
		GameObject rig = Art.Obj("Player");
		// The main camera is a child of the rig at its origin, and the shooting points below hang
		// from it.
		Camera cam = Art.MainCamera(Vector3.zero, rig.transform);

		GameObject missile = Art.Obj("HomingMissile");
		SphereCollider missileCollider = missile.Add<SphereCollider>();
		missileCollider.isTrigger = true;
		missileCollider.radius = 0.5f;
		SingleMissileBehaviour missileBehaviour = missile.Add<SingleMissileBehaviour>();
		missileBehaviour.proyectileTrail = Art.Obj("Trail", missile.transform);
		missileBehaviour.proyectileTrail.Add<TrailRenderer>().time = 0.5f;
		// The missile is a trigger sphere of radius 0.5 with a 0.5-second trail, registered as a
		// prefab.
		Art.Prefab(missile);

		WeaponsStaticDataLoader weapons = Art.Obj("WeaponsStaticData").Add<WeaponsStaticDataLoader>();
		// All weapon arrays have four slots indexed by weapon. Only slot 3 has a weapon, sound and
		// explosion; slot 2 is the one flagged to use the low shooting point.
		weapons.useLowShootingPoint = new[] { false, false, true, false };
		weapons.weapon = new GameObject[] { null, null, null, missile };
		weapons.weaponCrossHair = new[] { Art.Sprite("CrossPlasma"), Art.Sprite("CrossLaser"), Art.Sprite("CrossMultiMissile"), Art.Sprite("CrossMissile") };
		weapons.weaponCrossHairColor = new[] { new Color(0, 1, 1, 1), Color.green, new Color(1, 0.92f, 0.016f, 1), new Color(1, 0, 0, 1) };
		weapons.weaponSound = new AudioClip[] { null, null, null, Art.Clip("MissileLaunch", 1f) };
		weapons.weaponExplossion = new GameObject[] { null, null, null, Art.Prefab(Art.Obj("MissileExplossion")) };
		weapons.weaponExplossionSound = new AudioClip[] { null, null, null, Art.Clip("MissileExplossion", 1f) };

		GameObject aiming = Art.Obj("Aiming", rig.transform);
		SimpleLockAimingSystem singleLock = aiming.Add<SimpleLockAimingSystem>();
		singleLock.type = Type_AimSystem.singlelockOn;
		singleLock.cam = cam;
		// Only the Enemy layer can be locked, which is the layer the targets and MAC's mark setup
		// place enemies on.
		singleLock.targetMask = 1 << LayerMask.NameToLayer("Enemy");
		singleLock.maxLockDistance = 300f;
		singleLock.aimImages = new[] { Art.UI("AimImage", canvas).Add<RawImage>() };
		singleLock.lockedColor = new Color(1, 0, 0, 1);

		// Weapon 3 is the tutorials' weapon; the other weapon slots hold plain aiming systems that stay off.
		PlayerControl player = rig.Add<PlayerControl>();
		// The cast must match slot 3, where both singleLock in aimingSystems and the missile in
		// weapons.weapon sit.
		player.weaponIndex = (int)Type_PlayerWeapon.missileHomming;
		player.aimingSystems = new PC_AimingSystem[] { aiming.Add<SimpleAimingSystem>(), aiming.Add<SimpleAimingSystem>(), aiming.Add<SimpleAimingSystem>(), singleLock };
		// Both shooting points are half a unit in front of the camera, at 0.5 and 1.5 units below
		// it.
		player.shootingPoint = Art.Obj("ShootingPoint", new Vector3(0, -0.5f, 0.5f), cam.transform).transform;
		player.lowShootingPoint = Art.Obj("LowShootingPoint", new Vector3(0, -1.5f, 0.5f), cam.transform).transform;
		player.crossHair = Art.Image("CrossHair", canvas);
		player.gazeCamera = cam;
		// The decode mask is the layer the bomb tutorial puts its bomb on.
		player.decodeLayer = 1 << LayerMask.NameToLayer("Bomb");

		GameObject zone = Art.Obj("ActionZone");
		zone.layer = LayerMask.NameToLayer("ActionZone");
		SphereCollider zoneCollider = zone.Add<SphereCollider>();
		zoneCollider.isTrigger = true;
		// The action zone's radius of 300 equals the lock's maxLockDistance.
		zoneCollider.radius = 300f;

		GameObject sound = Art.Obj("SoundCenter");
		SoundCenterStaticLoader soundLoader = sound.Add<SoundCenterStaticLoader>();
		// Four effect sets, each with two AudioSources from TutorialSources.
		soundLoader.aSourceFxsSet1 = TutorialSources("Fx1", sound.transform);
		soundLoader.aSourceFxsSet2 = TutorialSources("Fx2", sound.transform);
		soundLoader.aSourceFxsSet3 = TutorialSources("Fx3", sound.transform);
		soundLoader.aSourceFxsSet4 = TutorialSources("Fx4", sound.transform);
		soundLoader.aSourceBGMusic = Art.Obj("BackgroundMusic", sound.transform).Add<AudioSource>();
		soundLoader.aSourceBGMusic.clip = Art.Clip("BackgroundMusic", 120f);
		soundLoader.aSourceBGMusic.loop = true;
		SpeakerIconAnimation speaker = Art.UI("SpeakerIcon", canvas).Add<SpeakerIconAnimation>();
		// Four left-hand speaker line images, all inactive at first; the right-hand array stays
		// empty.
		speaker.speakerSpritesL = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			speaker.speakerSpritesL[i] = Art.Image("SpeakerLine" + i, speaker.transform).gameObject;
			speaker.speakerSpritesL[i].SetActive(false);
		}
		speaker.speakerSpritesR = new GameObject[0];
		speaker.secondsToChange = 0.25f;
		soundLoader.speakerAnimation = speaker;
		return player;
	}

	static AudioSource[] TutorialSources(string name, Transform parent)
	{
		return new[] { Art.Obj(name + "_0", parent).Add<AudioSource>(), Art.Obj(name + "_1", parent).Add<AudioSource>() };
	}

	/// <summary>ARI: the droid the gaze looks at to skip a speech, and the voice it speaks with.</summary>
	static Collider TutorialAri(Vector3 position)
	{
		GameObject ari = Art.Sphere("ARI", position, 1f, "Interactive");
		// ARISoundCenter plays through an AudioSource on ARI's own object.
		ari.Add<ARISoundCenter>().aSource = ari.Add<AudioSource>();
		return ari.GetComponent<Collider>();
	}

	/// <summary>The gaze picker of a tutorial script: rays through the screen centre against ARI's layer.</summary>
	static OptionsPickerController TutorialPicker(GameObject go, Camera cam)
	{
		OptionsPickerController picker = go.Add<OptionsPickerController>();
		picker.activationCamera = cam;
		// This is the layer ARI's sphere is created on, so the picker hits ARI.
		picker.layer = 1 << LayerMask.NameToLayer("Interactive");
		return picker;
	}

	static Text TutorialSkipText(Transform canvas)
	{
		Text skip = Art.Text("SkipText", canvas);
		// The skip text starts hidden.
		skip.gameObject.SetActive(false);
		return skip;
	}

	/// <summary>The full-screen white fade, off until the end of the tutorial.</summary>
	static ColorTween TutorialFade(Transform canvas)
	{
		Image white = Art.Image("WhiteFade", canvas);
		// The fade starts fully transparent and its object inactive.
		white.color = new Color(1, 1, 1, 0);
		ColorTween fade = white.gameObject.Add<ColorTween>();
		fade.graphic = white;
		white.gameObject.SetActive(false);
		return fade;
	}

	/// <summary>The player's shield: a collider on the Player layer, off until the shield lesson, and its HUD bars.</summary>
	static Collider TutorialShield(Transform rig, Transform canvas, ColorTween fade)
	{
		GameObject shield = Art.Obj("Shield", rig);
		// The shield uses the Player layer, which the bomb's hacked explosion treats as its player
		// layer.
		shield.layer = LayerMask.NameToLayer("Player");
		SphereCollider shieldCollider = shield.Add<SphereCollider>();
		shieldCollider.radius = 1.5f;
		shieldCollider.enabled = false;
		DamageNotifier notifier = shield.Add<DamageNotifier>();

		GameObject bubble = Art.Obj("ShieldBubble", shield.transform);
		AnimationUVPerIteration bubbleAnimator = bubble.Add<AnimationUVPerIteration>();
		bubbleAnimator.rend = bubble.Add<MeshRenderer>();
		bubbleAnimator.rend.sharedMaterial = Art.Mat("ShieldBubble");

		ShieldHUDAnimator hud = Art.UI("ShieldHUD", canvas).Add<ShieldHUDAnimator>();
		// There are five HUD bars to match shieldMaxLife of 5; the right-hand bar array is empty.
		hud.shieldBarsL = new Image[5];
		for (int i = 0; i < 5; i++) hud.shieldBarsL[i] = Art.Image("ShieldBar" + i, hud.transform);
		hud.shieldBarsR = new Image[0];

		ShieldControl control = shield.Add<ShieldControl>();
		control.shieldHUDAnimator = hud;
		control.shieldAnimator = bubbleAnimator;
		control.shieldSound = new[] { Art.Clip("ShieldUp0"), Art.Clip("ShieldUp1"), Art.Clip("ShieldUp2") };
		control.shieldHitSound = new[] { Art.Clip("ShieldHit0"), Art.Clip("ShieldHit1"), Art.Clip("ShieldHit2") };
		control.playerExplossion = Art.Prefab(Art.Obj("PlayerExplossion"));
		control.playerExplossionSound = Art.Clip("PlayerExplossion", 2f);
		control.toWhiteView = fade;
		control.secondsToCompleteWhite = 2f;
		control.shieldMaxLife = 5;
		control.secondsToReloadShield = 3;
		control.damageTrigger = notifier;
		return shieldCollider;
	}

	static Material TutorialMat(string name, Color color)
	{
		Material mat = Art.Mat(name);
		// Sets the color on whatever material Art.Mat returns for this name.
		mat.color = color;
		return mat;
	}
}
