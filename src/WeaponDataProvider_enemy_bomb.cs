/*
 * Reports the enemy bomb's stats from static fields shared by every instance: velocity 5, damage
 * 15, distance range 20, and no target tracking.
 */
using UnityEngine;

public class WeaponDataProvider_enemy_bomb : PC_WeaponDataProvider
{  
    public static float velocity = 5f;
    public static float damage = 15f;
    public static float range = 20f;
    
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
        return range;
    }

    public override bool WeaponTracksTarget()
    {
        return false;
    }
}
