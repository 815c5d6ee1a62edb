/*
 * On any trigger, damages every object tagged targetTag with a linear falloff, then spawns its
 * death effect and destroys itself.
 */
using UnityEngine;

public class BombBehaviour : BulletBehaviour {

	public string targetTag;
	
	public override void NotifyTrigger (Collider collider)
	{
		GameObject[] targetList = GameObject.FindGameObjectsWithTag(targetTag);
		foreach(GameObject targetGO in targetList){
			// For example, range 10 and a target 4 away give 0.6 of full damage. Targets at or
			// beyond the range get nothing.
			float multiplierOfDamage = 1 - (Vector3.Distance(gameObject.transform.position,targetGO.transform.position)/dataProvider.WeaponDistanceRange());
			if (multiplierOfDamage>0) {
				targetGO.GetComponent<DamageNotifier>().SetDamage(multiplierOfDamage*dataProvider.WeaponDamage());			
			}
		}
		Die();
	}
	
	private void Die(){
		GameObject effects = Instantiate(PSDie,gameObject.transform.position,Quaternion.identity) as GameObject;
		effects.transform.parent = gameObject.transform.parent;
		Destroy(gameObject);		
	}
}
