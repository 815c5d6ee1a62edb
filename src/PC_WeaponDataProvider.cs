/*
 * Abstract source of a weapon's speed, damage, range, and whether it tracks targets.
 */
using UnityEngine;

public abstract class PC_WeaponDataProvider : MonoBehaviour
{
	public abstract float WeaponVelocity();
	public abstract float WeaponDamage();
	public abstract float WeaponDistanceRange();
	public abstract bool WeaponTracksTarget();
}
