/*
 * Moves a missile forward at a shared speed and steers it toward a jittered point near its target.
 * The jitter is recomputed five times a second and grows with distance, so the path wanders when
 * far away and tightens as the missile closes in. A hit on a living enemy applies damage, spawns
 * an explosion and sound if the enemy survives, then ends the missile. Leaving the action zone
 * also ends it. Either ending reports to an optional multi-missile group.
 */
using UnityEngine;

public class MissileBehaviour : MonoBehaviour
{

	/// <summary>
	/// These statics are shared by every missile instance, so changing one affects all of them.
	/// </summary>
	public static float damage = 1.0f;
	
	public static float speed = 30.0f;

	public static float maxNoise = 100.0f;
	
	public static float minNoise = 5.0f; 
	
	public static float minDistance = 15.0f; 
	
	public static float maxDistance = 100.0f; 
	
	public MultiMissileBehaviour multiMissileBehaviour;
	
	public static LayerMask activeZoneLayer;
	public static LayerMask enemyLayer;

	public static int weaponIndex = 2;


	void Awake ()
	{
		// Layer indices are stored in LayerMask fields and compared directly with
		// GameObject.layer, which is also an index.
		activeZoneLayer = LayerMask.NameToLayer("ActionZone");
		enemyLayer = LayerMask.NameToLayer("Enemy");
	}

	// Use this for initialization
	void Start ()
	{
		// TrailNoise first runs after 0.1 s and then every 0.2 s.
		InvokeRepeating("TrailNoise",0.1f,0.2f);
	}

	void Update ()
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
		
		if(target)
		{
			// Negative local z means the target is behind the missile. Noise updates stop for
			// good, and the missile holds its heading until the target is ahead again.
			if(transform.InverseTransformPoint(target.position).z<0)
			{
				CancelInvoke("TrailNoise");
			}
			else
			{
				partialRotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetPoint - transform.position),0.05f);
		 		transform.rotation = partialRotation;
			}
		}
	}
	
	
	void TrailNoise()
	{
		//X,Y is and coordenate in the target Space and Z is the lineal progression to the target



		if(target)
		{
			float diff  = Vector3.Distance(target.position,transform.position);
			// Noise scales linearly with distance: 0 at 15 units, 100 at 100 units, and 50 at 57.5
			// units, since (57.5 - 15) * 100 / 85 = 50.
			float noise =  (diff - minDistance)*maxNoise/(maxDistance - minDistance);
			
			
			// The offset is applied on the world X and Y axes.
			Vector3 targetRadialPosition = new Vector3(Random.Range(-noise,noise),Random.Range(-noise,noise),0);
			
			targetPoint = target.position+targetRadialPosition; 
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


	public void SetTarget(Transform tTarget)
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

			// Dead enemies are ignored, so the missile flies on through them.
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
					// Parented to the missile's parent so the effect outlives the missile.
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
				// Leaving the ActionZone layer ends the missile without dealing damage.
				misilExplossion();
		}
	}

}
