/*
 * Looks up damage, velocity and reload time by casting Type_Weapon to an index into parallel
 * two-entry arrays; index 1, for example, yields 1, 40 and 0.05.
 */
using UnityEngine;

public static class S_WeaponRules
{
	public static float[] damage = {5.0f , 1.0f};
	public static float[] velocity = {20.0f , 40.0f};
    public static float[] reloadTime = {0.5f ,.05f};

  	public static float GetWeaponDamage(Type_Weapon type)
    {
        return damage[(int)type];
    }

    public static float GetReloadTime(Type_Weapon type)
    {
        return reloadTime[(int)type];
    }

    public static float GetVelocity(Type_Weapon type)
    {
        return velocity[(int)type];
    }
}
