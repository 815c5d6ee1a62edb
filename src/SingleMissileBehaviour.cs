/*
 * A weapon projectile that plays its fire sound on Start, flies forward at a shared speed and
 * turns toward its target's exact position each frame. A hit on a living enemy deals damage,
 * spawns an explosion and sound if the enemy survives, then ends the projectile. Leaving the
 * action zone ends it too. Both endings report to an optional multi-missile group.
 */
using UnityEngine;

public class SingleMissileBehaviour : PCPlayerWeapon {

	/// <summary>
	/// These statics are shared by every instance.
	/// </summary>
	public static float damage = 2.0f;
	
	public static float speed = 20.0f;

	public static float maxNoise = 100.0f;
	
	public static float minNoise = 5.0f; 
	
	public static float minDistance = 15.0f; 
	
	public static float maxDistance = 100.0f; 
	
	public MultiMissileBehaviour multiMissileBehaviour;

	public static LayerMask activeZoneLayer;
	public static LayerMask enemyLayer;

	/// <summary>
	/// Selects the sound and explosion entries in the WeaponsStaticData arrays.
	/// </summary>
	public static int weaponIndex = 3;

	void Awake ()
	{
		// Layer indices, compared directly with GameObject.layer.
		activeZoneLayer = LayerMask.NameToLayer("ActionZone");
		enemyLayer = LayerMask.NameToLayer("Enemy");
	}

	// Use this for initialization
	void Start ()
	{

		SoundCenter.PlayShoot(WeaponsStaticData.weaponSound[weaponIndex]);
	}

	public override float GetSecondsToReloadSameTarget () {
		// The reload time is the same for the same target and for a new one.
		return 1.5f;
	}
		
	public override float GetSecondsToReloadNewTarget () {
		return 1.5f;
	}

	void Update ()
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
		
		if(target)
		{
			// Each frame the projectile turns 10% of the remaining angle, so its turn rate depends
			// on the frame rate.
			partialRotation = Quaternion.Slerp(transform.rotation, 
			                                   Quaternion.LookRotation(target.position - transform.position),0.1f);
		 	transform.rotation = partialRotation;
		}
	}
	
	public GameObject proyectileTrail;
	
	private void misilExplossion()
	{
		//detacle the trail if is not for the center
		if(Vector3.Distance(transform.position,Vector3.zero)>5)
		{	
			proyectileTrail.transform.parent = null;
			Destroy(proyectileTrail,proyectileTrail.GetComponent<TrailRenderer>().time);
		}

		//Destroy himself
		if(multiMissileBehaviour!=null)
		{
			multiMissileBehaviour.Destroyed();
		}
		Destroy(gameObject);
		
	}
	
	private static Quaternion partialRotation;
	public Transform target;
	Vector3 targetPoint;

	public override void SetTarget(Transform tTarget)
	{
		target = tTarget;
	}

	public DamageNotifier enemyDamageNotifier;

	private bool rotationActive = true;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.layer == enemyLayer)
		{
			enemyDamageNotifier = col.gameObject.GetComponent<DamageNotifier>();
			// Dead enemies are ignored, so the projectile passes through them.
			if(!enemyDamageNotifier.isDead())
			{
				if(multiMissileBehaviour!=null)
				{
					multiMissileBehaviour.Impact();
				}
				
				enemyDamageNotifier.SetDamage(damage);
				
				// damage && impact explosion
				if(enemyDamageNotifier!=null && !enemyDamageNotifier.isDead())
				{
					GameObject tempShoot =  Instantiate(WeaponsStaticData.weaponExplossion[weaponIndex],transform.position,Quaternion.identity) as GameObject;
					// Parented to the projectile's parent so the effect outlives it.
					tempShoot.transform.parent = transform.parent;
					
					SoundCenter.PlayShoot(WeaponsStaticData.weaponExplossionSound[weaponIndex]);
				}
				
				misilExplossion();
			}
			
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.layer == activeZoneLayer)
		{
			// Leaving the ActionZone layer ends the projectile with no damage.
			misilExplossion();
		}
	}
}
