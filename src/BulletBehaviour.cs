/*
 * Registers with its TriggerDetection objects in Awake. When one reports a collider that carries
 * DamageNotifier, it applies the weapon damage, spawns PSDie at TFExplossion and destroys itself.
 * Any other collider is ignored.
 */
using UnityEngine;

public class BulletBehaviour : MonoBehaviour,I_TriggerNotification
{
	
	public PC_WeaponDataProvider dataProvider;
	
	
	public Transform TFExplossion;
	public GameObject PSDie; //particleSystem
	public TriggerDetection[] triggers;
	
	// Use this for initialization
	void Awake ()
	{
		foreach(TriggerDetection td in triggers){
			td.NotifyMe(this);
		}
	}
	
	public virtual void NotifyTrigger (Collider collider)
	{
		DamageNotifier dn = collider.gameObject.GetComponent<DamageNotifier>();
		if (dn != null){
			
			dn.SetDamage(dataProvider.WeaponDamage());
			GameObject effects = Instantiate(PSDie,TFExplossion.position,Quaternion.identity) as GameObject;
			effects.transform.parent = gameObject.transform.parent;
			Destroy(gameObject);
		}
	}
	
	public virtual void NotifyTriggerExit ()
	{
		
	}
}
