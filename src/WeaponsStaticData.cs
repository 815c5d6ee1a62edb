/*
 * Static arrays of per-weapon data that scripts share: prefabs, crosshairs and their colors, layer
 * masks, sounds and explosions, for both player and enemy weapons.
 */
using UnityEngine;

public static class WeaponsStaticData
{
    /// <summary>
    /// Null until assigned, so indexing any array before setup throws NullReferenceException.
    /// </summary>
    public static bool[] homming;
    public static bool[] useLowShootingPoint;

    public static GameObject[] weapon;

    public static Sprite[] weaponCrossHair;
    public static Color[] weaponCrossHairColor;

    public static LayerMask[] weaponLayerMask;

    public static AudioClip[] weaponSound;

    public static GameObject[] weaponExplossion;
    public static AudioClip[] weaponExplossionSound;

	public static AudioClip[] multiWeaponSingleSound;

    public static GameObject[] enemyWeapon;
    public static AudioClip[] enemyWeaponSound;

    public static GameObject[] enemyWeaponExplossion;
    public static AudioClip[] enemyWeaponExplossionSound;
}
