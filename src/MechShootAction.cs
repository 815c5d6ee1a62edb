/*
 * Fires the mech weapon according to the aiming mode reported by mechAim, then blocks further
 * shots for a short reload. Lock-on modes spawn seeker bullets aimed at locked transforms. Any
 * other mode spawns two plain bullets from the shooting point.
 */
using UnityEngine;

public class MechShootAction : MonoBehaviour {
	public Transform bulletsFolder;
	public Transform shootingPoint;
	public GameObject[] bullet;
	public PC_AimingSystem mechAim;
	
	private bool canShoot = true;
	
	public void Shoot()
	{
		if (canShoot == true)
		{
			// Nothing is spawned and no reload starts unless the aiming component reports it is
			// ready.
			if (mechAim.ReadyToShoot())
			{
				if (mechAim.GetAimType()==Type_AimSystem.singlelockOn)
				{
					GameObject t = Instantiate(bullet[1],shootingPoint.position,shootingPoint.rotation) as GameObject;
					Debug.LogError(mechAim.GetObjectives().Count) ;
					// Single lock-on always seeks the first entry of the locked list.
					t.GetComponent<StraightSeekerMovement>().SetTarget(mechAim.GetObjectives()[0]);
				}
				else if (mechAim.GetAimType()==Type_AimSystem.multiLockOn)
				{
					System.Collections.Generic.List<Transform> tfs= mechAim.GetObjectives();
					for (int i=0; i< tfs.Count;i++)
					{
						Transform tf= tfs[i];
						if (tf!=null)
						{
							GameObject t = Instantiate(bullet[1],shootingPoint.position,shootingPoint.rotation) as GameObject;
							t.transform.parent=bulletsFolder;
							t.GetComponent<StraightSeekerMovement>().SetTarget(tf);
							// Clears the list entry after firing at it, and null entries are
							// skipped above, so the same transform is not targeted twice from that
							// list.
							tfs[i]=null;
						}
					}

				}
				else
				{
					GameObject t1 = Instantiate(bullet[0],shootingPoint.position,shootingPoint.rotation) as GameObject;
					t1.transform.parent=bulletsFolder;
					GameObject t = Instantiate(bullet[0],shootingPoint.position,shootingPoint.rotation) as GameObject;
					t.transform.parent=bulletsFolder;
				}
				// At most one shot every 0.05 s, because Reload is invoked by name after that
				// delay.
				canShoot=false;
				Invoke("Reload",0.05f);
			}
		}
	}
	void Reload()
	{
		canShoot = true;
	}
}
