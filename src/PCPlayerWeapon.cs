/*
 * Base of the player's weapons: PlayerControl hands each one its target and asks how long to wait
 * before the next shot, at the same target or at a new one.
 */
using UnityEngine;

public abstract class PCPlayerWeapon : MonoBehaviour
{
	public abstract void SetTarget(Transform target);
	public abstract float GetSecondsToReloadSameTarget();
	public abstract float GetSecondsToReloadNewTarget();
}
