/*
 * Grows to unit scale on start; any damage reported by its DamageNotifier spawns the explosion
 * under the same parent and destroys the target.
 */
using UnityEngine;

public class TrainingTargetControl : PC_Enemy, I_Damage
{
	public TweenSize tweenSize;

	public GameObject explossion;

	public DamageNotifier damageNotifier;

	void Start()
	{
		damageNotifier.NotifyMe (this);
		tweenSize.Execute (Vector3.one);
	}
	
	public void SetDamage(float damage)
	{
		((GameObject)Instantiate(explossion, transform.position, transform.rotation)).transform.parent = transform.parent;
		
		Destroy(gameObject);
	}
}
