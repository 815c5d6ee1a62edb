/*
 * Copies the weapon arrays set in the inspector into WeaponsStaticData's static fields, so scripts
 * without a reference to this component, such as the missiles, can look up sounds, effects and
 * settings by weapon index. Because arrays are reference types, the static fields share these same
 * arrays rather than copies. Every array must follow the weapon indexing the projectiles use.
 */
using UnityEngine;

public class WeaponsStaticDataLoader : MonoBehaviour {

	public bool[] homming;
	public bool[] useLowShootingPoint;
	
	public GameObject[] weapon;
	public Sprite[] weaponCrossHair;
	public Color[] weaponCrossHairColor;
	public LayerMask[] weaponLayerMask;
	
	public AudioClip[] weaponSound;
	public GameObject[] weaponExplossion;
	public AudioClip[] weaponExplossionSound;
	
	public AudioClip[] multiWeaponSingleSound;
	
	public GameObject[] enemyWeapon;
	public AudioClip[] enemyWeaponSound;
	public GameObject[] enemyWeaponExplossion;
	public AudioClip[] enemyWeaponExplossionSound;



	/// <summary>
	/// Runs in Awake so the statics are filled before projectiles read them in Start or on impact.
	/// </summary>
	void Awake () {
	
		WeaponsStaticData.homming = homming;
		WeaponsStaticData.useLowShootingPoint = useLowShootingPoint;
		
		WeaponsStaticData.weapon = weapon;
		WeaponsStaticData.weaponCrossHair = weaponCrossHair;
		WeaponsStaticData.weaponCrossHairColor = weaponCrossHairColor;
		WeaponsStaticData.weaponLayerMask = weaponLayerMask;
		
		WeaponsStaticData.weaponSound = weaponSound;
		WeaponsStaticData.weaponExplossion = weaponExplossion;
		WeaponsStaticData.weaponExplossionSound = weaponExplossionSound;
		
		WeaponsStaticData.multiWeaponSingleSound = multiWeaponSingleSound;
		
		WeaponsStaticData.enemyWeapon = enemyWeapon;
		WeaponsStaticData.enemyWeaponSound = enemyWeaponSound;
		WeaponsStaticData.enemyWeaponExplossion = enemyWeaponExplossion;
		WeaponsStaticData.enemyWeaponExplossionSound = enemyWeaponExplossionSound;

	}
}
