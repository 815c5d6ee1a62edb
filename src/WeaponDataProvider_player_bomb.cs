/*
 * Reports the player bomb's stats from static fields shared by every instance: velocity 100,
 * damage 200, distance range 25, and no target tracking.
 */
using UnityEngine;

public class WeaponDataProvider_player_bomb : PC_WeaponDataProvider
{  
    public static float velocity = 100f;
    public static float damage = 200f;
    public static float range = 25f;
    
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
