/*
 * Base aiming system with permissive defaults: always has an objective and is always ready, but
 * supplies none. Subclasses override these. notifyMe receives lock events once assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class PC_AimingSystem : PC_DrawGUI {
	public I_AimEventListener notifyMe;
	public Type_AimSystem type;

	public Type_AimSystem GetAimType()
	{
		return type;
	}
	public virtual bool ObjectiveAvailable()
	{
		return true;
	}
	
	public virtual Transform GetObjective()
	{
		return null;
	}
	public virtual List<Transform> GetObjectives()
	{
		return null;
	}
	public virtual bool ReadyToShoot()
	{
		return true;
	}
	public void NotifyLockEvents (I_AimEventListener ntfMe)
	{
		notifyMe=ntfMe;
	}
}
