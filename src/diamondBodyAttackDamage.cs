/*
 * When an object on the Player layer enters the trigger, sends the shared damage value to that
 * object's DamageNotifier, which it must have.
 */
using UnityEngine;

public class diamondBodyAttackDamage : MonoBehaviour
{

	public static float damage = 2;

	public static LayerMask playerLayer;

	void Awake ()
	{
		playerLayer = LayerMask.NameToLayer ("Player");
	}


	void OnTriggerEnter (Collider col)
	{

		if (col.gameObject.layer == playerLayer) {
			col.gameObject.GetComponent<DamageNotifier> ().SetDamage (damage);
		}

	}


}
