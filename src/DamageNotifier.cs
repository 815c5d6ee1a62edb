/*
 * Relays damage to whichever I_Damage receiver registered through NotifyMe; the player subclass
 * subscribes to a trigger detector and turns each enemy contact into damage.
 */
using UnityEngine;

public class DamageNotifier : MonoBehaviour{
	
	public LifeControl lifeControl;
	private I_Damage goToDamage;
	
	public void NotifyMe(I_Damage ntfMe){
		goToDamage = ntfMe;
	}
	
	/// <summary>
	/// Damage that arrives before any receiver has registered is dropped.
	/// </summary>
	public void SetDamage(float damage)	{
		if(goToDamage != null)
			goToDamage.SetDamage(damage);
	}
	
	public bool isDead(){
		if(lifeControl != null)
			return lifeControl.isDead();
		// Reports dead when no LifeControl is assigned.
		return true;
	}
	
}

public class PlayerDamageNotifier : DamageNotifier, I_TriggerNotification{
	
	public TriggerDetection triggerDetector;
	
	private void Start(){
		triggerDetector.NotifyMe(this);
	}
	
	public void NotifyTrigger(Collider collider){
		EnemyDataProvider edp = collider.gameObject.GetComponent<EnemyDataProvider>();
		if(edp != null)
        	SetDamage(edp.damage_by_collission);
	}
	
	public void NotifyTriggerExit(){
		
	}

}
