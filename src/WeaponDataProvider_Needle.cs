/*
 * Reports the needle weapon's stats: velocity 40 and damage 1 from static fields shared by every
 * instance, zero distance range and no tracking.
 */
using UnityEngine;

public class WeaponDataProvider_Needle : PC_WeaponDataProvider
{  
    public static float velocity = 40f;
    public static float damage = 1f;

	public override float WeaponVelocity()
    {
        return velocity;
    }

    public override float WeaponDamage()
    {
        return damage;
    }

    public override float WeaponDistanceRange()
    {
        return 0;
    }

    public override bool WeaponTracksTarget()
    {
        return false;
    }
}
