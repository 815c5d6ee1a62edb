// The stage prefabs (Type 1 and Type 2 orbs, diamond, enemy missile, explosions) and the static data loaders they read, shared by the BasicTraining and ARBattle levels.
using UnityEngine;

public static class StagePrefabs
{
	public const string EnemyLayer = "Enemy", PlayerLayer = "Player", ActionZoneLayer = "ActionZone";

	public static LayerMask Mask(string name) { return 1 << LayerMask.NameToLayer(name); }

	static Material Mat(string name, Color color)
	{
		Material m = Art.Mat(name);
		m.color = color;
		return m;
	}

	/// <summary>An effect that goes by itself after a while (explosions).</summary>
	public static GameObject Effect(string name, float seconds = 2f)
	{
		GameObject go = Art.Obj(name);
		go.Add<DieAfterSeconds>().secondsToDie = seconds;
		return Art.Prefab(go);
	}

	/// <summary>A small trigger ball that flies (missiles and shots).</summary>
	public static GameObject Projectile(string name, Transform parent = null)
	{
		GameObject go = Art.Obj(name, parent);
		SphereCollider col = go.Add<SphereCollider>();
		col.radius = 0.5f;
		col.isTrigger = true;
		return go;
	}

	/// <summary>The trail a shot leaves behind it.</summary>
	public static GameObject Trail(GameObject shot)
	{
		GameObject trail = Art.Obj("Trail", shot.transform);
		trail.Add<TrailRenderer>().time = 0.5f;
		return trail;
	}

	/// <summary>The sphere around the player that shots and diamonds leave (they go when they do).</summary>
	public static GameObject ActionZone(float radius)
	{
		GameObject zone = Art.Obj("ActionZone");
		zone.layer = LayerMask.NameToLayer(ActionZoneLayer);
		SphereCollider col = zone.Add<SphereCollider>();
		col.radius = radius;
		col.isTrigger = true;
		return zone;
	}

	/// <summary>The sound sources SoundCenter plays through, and OrbeStaticData, EnemiesStaticData
	/// and the enemy half of WeaponsStaticData (the stage adds the player's weapons).</summary>
	public static WeaponsStaticDataLoader Loaders(Transform player)
	{
		GameObject sound = Art.Obj("Sound");
		SoundCenterStaticLoader soundLoader = sound.Add<SoundCenterStaticLoader>();
		soundLoader.aSourceFxsSet1 = Sources("Fx1", 3, sound.transform);
		soundLoader.aSourceFxsSet2 = Sources("Fx2", 3, sound.transform);
		soundLoader.aSourceFxsSet3 = Sources("Fx3", 2, sound.transform);
		soundLoader.aSourceFxsSet4 = Sources("Fx4", 1, sound.transform);
		soundLoader.aSourceBGMusic = Art.Obj("Music", sound.transform).Add<AudioSource>();
		soundLoader.aSourceBGMusic.clip = Art.Clip("StageMusic", 120f);
		soundLoader.aSourceBGMusic.loop = true;

		GameObject guide = Art.Obj("RotatorGuide");
		OrbeStaticDataLoader orbs = Art.Obj("OrbeStaticDataLoader").Add<OrbeStaticDataLoader>();
		orbs.player = player;
		orbs.rotatorGuide = guide.transform;
		orbs.levels = new[] { Mat("OrbIdle", new Color(0, 1, 1)), Mat("OrbCharging", new Color(1, 0.92f, 0.016f)), Mat("OrbReady", new Color(1, 0, 0)) };
		orbs.scorePerEnemyIdle = new[] { 100, 150, 200 };
		orbs.scorePerEnemyCoolingUp = new[] { 200, 300, 400 };
		orbs.scorePerEnemyCoolDown = new[] { 50, 75, 100 };

		EnemiesStaticDataLoader enemies = Art.Obj("EnemiesStaticDataLoader").Add<EnemiesStaticDataLoader>();
		enemies.alertSounds = new[] { Art.Clip("Orb1Alert"), Art.Clip("Orb2Alert"), Art.Clip("DiamondAlert") };
		enemies.explossion = new[] { Effect("Orb1Explosion"), Effect("Orb2Explosion"), Effect("DiamondExplosion") };

		WeaponsStaticDataLoader weapons = Art.Obj("WeaponsStaticDataLoader").Add<WeaponsStaticDataLoader>();
		weapons.enemyWeapon = new[] { EnemyMissile() };
		weapons.enemyWeaponSound = new[] { Art.Clip("EnemyShot") };
		weapons.enemyWeaponExplossion = new[] { Effect("EnemyShotExplosion") };
		weapons.enemyWeaponExplossionSound = new[] { Art.Clip("EnemyShotHit") };
		return weapons;
	}

	static AudioSource[] Sources(string name, int count, Transform parent)
	{
		AudioSource[] sources = new AudioSource[count];
		GameObject go = Art.Obj(name, parent);
		for (int i = 0; i < count; i++) sources[i] = go.Add<AudioSource>();
		return sources;
	}

	/// <summary>The orbs' shot at the player: Type 1 fires it straight, Type 2 gives it the player to home on.</summary>
	public static GameObject EnemyMissile()
	{
		GameObject go = Projectile("EnemyMissile");
		go.Add<EnemyMissileBehaviour>();
		return Art.Prefab(go);
	}

	/// <summary>Type 1 orb, Type 2 orb and diamond (the enemy prefabs in the creator's order), each
	/// also a resource under its name (OrbeType1, OrbeType2, Diamond).</summary>
	public static GameObject[] Enemies(GameObject weapon)
	{
		return new[] { OrbType1(weapon), OrbType2(weapon), Diamond() };
	}

	static GameObject Body(string name, float life, int typeIndex, out LifeControl lifeControl)
	{
		GameObject go = Art.Sphere(name, Vector3.zero, 4f, EnemyLayer);
		lifeControl = go.Add<LifeControl>();
		DamageNotifier notifier = go.Add<DamageNotifier>();
		notifier.lifeControl = lifeControl;
		lifeControl.damageTrigger = notifier;
		lifeControl.life = life;
		lifeControl.characterTypeIndex = typeIndex;
		lifeControl.TFPSDie = go.transform;
		return go;
	}

	static GameObject OrbType1(GameObject weapon)
	{
		GameObject go = Body("OrbeType1", 2f, 0, out LifeControl life);
		OrbeType1SubControl control = go.Add<OrbeType1SubControl>();
		life.enemyStatus = control;
		control.weapon = weapon;
		control.movementController = go.Add<TranslateOrbeCurved>();
		control.colTween = go.Add<ColorTweener1Mat>();
		control.rend = go.GetComponent<MeshRenderer>();
		control.ring1 = Art.Obj("Ring1", go.transform).transform;
		control.ring2 = Art.Obj("Ring2", go.transform).transform;
		control.shootingPoint = Art.Obj("ShootingPoint", go.transform).transform;
		return Art.Resource(go);
	}

	static GameObject OrbType2(GameObject weapon)
	{
		GameObject go = Body("OrbeType2", 4f, 1, out LifeControl life);
		OrbeType2SubControl control = go.Add<OrbeType2SubControl>();
		life.enemyStatus = control;
		control.weapon = weapon;
		control.translateOrbe = go.Add<TranslateOrbe>();
		control.rotateOrbe = go.Add<RotateOrbe>();
		control.colTween = go.Add<ColorTweener1Mat>();
		control.rend = go.GetComponent<MeshRenderer>();
		control.ring1 = Art.Obj("Ring1", go.transform).transform;
		control.ring2 = Art.Obj("Ring2", go.transform).transform;
		control.shootingPoint = Art.Obj("ShootingPoint", go.transform).transform;
		return Art.Resource(go);
	}

	static GameObject Diamond()
	{
		GameObject go = Body("Diamond", 2f, 2, out LifeControl life);
		orbeDiamondSubControl control = go.Add<orbeDiamondSubControl>();
		life.enemyStatus = control;
		control.lifeControl = life;
		control.movementController = go.Add<TranslateDiamond>();
		control.aimController = go.Add<LookToTransformDiamond>();
		control.moveForwardDiamond = go.Add<MoveForwardDiamond>();
		control.checkOutOfBounds = go.Add<CheckOutOfBounds>();
		go.Add<diamondBodyAttackDamage>();
		control.rotationController = Art.Obj("Spin", go.transform).Add<RotationDiamond>();
		control.trail = Art.Obj("Trail", go.transform);
		control.trail.Add<TrailRenderer>();
		control.trail.SetActive(false);
		return Art.Resource(go);
	}

	/// <summary>The creator of the waves, at the player, with its two spawn points.</summary>
	public static EnemiesCreatorSphere Creator(string name, GameObject[] prefabs, Transform player, GameController gameControl)
	{
		GameObject go = Art.Obj(name);
		EnemiesCreatorSphere creator = go.Add<EnemiesCreatorSphere>();
		creator.enemyPrefab = prefabs;
		creator.player = player;
		creator.gameControl = gameControl;
		creator.spawnPoints = new[] { Art.Obj("OrbSpawn", new Vector3(0, 40, 60), go.transform).transform, Art.Obj("DiamondSpawn", new Vector3(0, 40, -60), go.transform).transform };
		return creator;
	}
}
