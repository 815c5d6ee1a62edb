/*
 * Groups several MissileBehaviour projectiles into one shot. SetTarget plays a sound, aims each
 * projectile and detaches them so they fly on their own. Projectiles report hits through Impact
 * and their end through Destroyed. Once numberProjectiles have ended, the shot adds to the game's
 * multi-hit count if impacts exceeded the threshold, then removes itself.
 */
using UnityEngine;

public class MultiMissileBehaviour : PCPlayerWeapon {
	public MissileBehaviour[] missileBehaviour; 
	
	public int numberProjectiles;
	private int destroyedProjectiles;
	private int impacts;

	public static int multiWeaponIndex = 0;

	public override void SetTarget(Transform target){

		SoundCenter.PlayShoot(WeaponsStaticData.multiWeaponSingleSound[multiWeaponIndex]);

		foreach (MissileBehaviour iter in missileBehaviour) {
			iter.SetTarget(target);
			
		}
		transform.DetachChildren();
	}

	public override float GetSecondsToReloadSameTarget () {
		return 3f;
	}
	
	public override float GetSecondsToReloadNewTarget () {
		return 3f;
	}
	
	public void Destroyed()
	{
		
		destroyedProjectiles++;
		
		// The group object is removed only when the count reaches numberProjectiles exactly, so
		// that value must match the projectiles that report back.
		if(destroyedProjectiles == numberProjectiles)
		{
			if(impacts>GameController.minMultiHitsHit)
			{
				GameController.multiHits = GameController.multiHits + 1;
			}
			
			Destroy(gameObject);
		}
		
	}
	
	
	public void Impact()
	{
		impacts++;
	}
}
