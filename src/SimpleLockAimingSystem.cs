/*
 * Locks the first new target under the screen-centre ray as soon as the ray hits it. The target is
 * handed over straight away through LockOn. The crosshair images are then tinted with lockedColor,
 * and further locking pauses for reloadDelay seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class SimpleLockAimingSystem : PC_AimingSystem {
	
	public Camera cam;
	public GameObject aimCanvas;
	public LayerMask targetMask;
	public float maxLockDistance;
	
	Vector2 centerPos;
	
	public float centerWidthPercent=.5f;
	public float centerHeightPercent=.5f;
	public float heightPercent=.1f;
	
	RaycastHit hit;
	Collider lastTarget;
	public RawImage[] aimImages;
	public Color lockedColor;
	/// <summary>
	/// Original image colours captured in Start; enableShoot restores them by index, so aimImages
	/// must not change length after Start.
	/// </summary>
	Color[] unlockedColors;
	
	public List<Transform> enemiesLocked = new List<Transform>();
	private List<GameObject> currentEnemiesLocked = new List<GameObject>();
	public float reloadDelay=1;
	bool shootEnabled=true;
	
	void Start ()
	{
		centerPos=new Vector2(Screen.width*centerWidthPercent,Screen.height*centerHeightPercent);
		unlockedColors = new Color[aimImages.Length];
		for(int i =0; i < unlockedColors.Length;i++)
		{
			unlockedColors[i]=aimImages[i].color;
		}
	}
	
	void Update () 
	{
		// While the reload delay runs, no raycast is made and no target can be locked.
		if (shootEnabled)
		{
			if (Physics.Raycast(cam.ScreenPointToRay(centerPos),out hit,maxLockDistance,targetMask))
			{
				lastTarget=hit.collider;
				if (enemiesLocked.Contains(lastTarget.transform)== false)
				{
					// Locks within a single frame: the target is queued, handed over and the
					// reload starts.
					currentEnemiesLocked.Add((lastTarget.gameObject));
					LockOn();
					reload();
				}
			}

		}
	}
	void reload()
	{
		shootEnabled=false;
		foreach(RawImage aimImg in aimImages)
		{
			aimImg.color=lockedColor;
		}
		// shootEnabled comes back through enableShoot after reloadDelay seconds; for example, a
		// delay of 1 allows at most one new lock per second.
		Invoke("enableShoot",reloadDelay);

	}
	void enableShoot()
	{
		shootEnabled=true;
		for(int i =0; i < unlockedColors.Length;i++)
		{
			aimImages[i].color=unlockedColors[i];
		}
	}
	void LockOn()
	{
		currentEnemiesLocked.Remove(null);
		foreach (GameObject go in currentEnemiesLocked)
		{
			enemiesLocked.Add(go.transform);
		}
		// Because the queue is emptied after each hand-over, it only holds a target for the
		// duration of one lock.
		currentEnemiesLocked.Clear();
		
		// notifyMe must be assigned before the first hit on a target.
		notifyMe.OnLockOnCompleted(null);
	}
	public override bool ObjectiveAvailable()
	{
		// An objective counts as available exactly when something has been locked.
		return ReadyToShoot();
	}
	public override List<Transform> GetObjectives()
	{
		return enemiesLocked;
	}
	public override bool ReadyToShoot()
	{
		return enemiesLocked.Count >0;
	}
	
}
