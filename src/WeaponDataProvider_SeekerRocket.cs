/*
 * Reports the seeker rocket's stats: velocity 55 and damage 20 from shared static fields, zero
 * distance range, and reports that it tracks its target.
 */
using UnityEngine;

public class WeaponDataProvider_SeekerRocket : PC_WeaponDataProvider
{  
    public static float velocity = 55f;
    public static float damage = 20f;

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
        return true;
    }
}
