/*
 * The Type 2 orb's homing missile: flies forward, turning towards the target given to SetTarget.
 * On touching the Player layer it damages the shield through the collider's DamageNotifier, leaves
 * the enemy weapon's explosion and sound and destroys itself; leaving the ActionZone destroys it
 * too.
 */
using UnityEngine;

public class EnemyMissileBehaviour : MonoBehaviour {

	public static float damage = 1.0f;

	public static float speed = 20.0f;

	public static LayerMask activeZoneLayer;
	public static LayerMask playerLayer;

	public static int weaponIndex = 0;

	public Transform target;

	private static Quaternion partialRotation;

	void Awake ()
	{
		activeZoneLayer = LayerMask.NameToLayer("ActionZone");
		playerLayer = LayerMask.NameToLayer("Player");
	}

	// Use this for initialization
	void Start ()
	{
		SoundCenter.PlayShoot(WeaponsStaticData.enemyWeaponSound[weaponIndex]);
	}

	public void SetTarget(Transform tTarget)
	{
		target = tTarget;
	}

	void Update ()
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);

		if(target)
		{
			partialRotation = Quaternion.Slerp(transform.rotation, 
			                                   Quaternion.LookRotation(target.position - transform.position),0.1f);
			transform.rotation = partialRotation;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.layer == playerLayer)
		{
			col.gameObject.GetComponent<DamageNotifier>().SetDamage(damage);

			GameObject tempShoot = Instantiate(WeaponsStaticData.enemyWeaponExplossion[weaponIndex],transform.position,Quaternion.identity) as GameObject;
			tempShoot.transform.parent = transform.parent;

			SoundCenter.PlayExplossion(WeaponsStaticData.enemyWeaponExplossionSound[weaponIndex]);

			Destroy(gameObject);
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.layer == activeZoneLayer)
		{
			Destroy(gameObject);
		}
	}
}
