/*
 * Collects several targets under the screen-centre crosshair into one batch and hands them over
 * together. Each frame a ray from centerPos builds up lock progress. When progress reaches one,
 * the target is queued and gets a marker, and the first queued target starts a secondsToShoot
 * timer. When the timer ends, LockOn moves the batch into enemiesLocked, removes the markers and
 * notifies the listener.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class MultiLockAimingSystem : PC_AimingSystem {
	
	public Camera cam;
	public GameObject aimCanvas;
	public LayerMask targetMask;
	public float maxLockDistance;
	public GameObject lockedOnMarkerPrefab;
	public float secondsToCompleteLockOn;
	public Transform lockGuide;

	Collider lastTarget;
	Transform lastTargetPosition;
	public Image[] lockonImages;
	
	Rect rectAim;
	Rect rectLockOn;
	
	/// <summary>
	/// Lock progress from 0 to 1. It grows across whichever targets the ray hits and is not reset
	/// when the target changes.
	/// </summary>
	float secondsLockedOn=0;
	
	Vector2 centerPos;
	Vector2 lockOnScreenPos;
	
	bool lockOn;
	
	public float centerWidthPercent=.5f;
	public float centerHeightPercent=.5f;
	public float heightPercent=.1f;
	
	bool lockOnCompleted;
	public float secondsToShoot =5;
	public int maxEnemiesLocked = 5;

	RaycastHit hit;
	
	public List<Transform> enemiesLocked = new List<Transform>();
	public List<GameObject> currentEnemiesLocked = new List<GameObject>();
	List<GameObject> enemiesMarkers= new List<GameObject>();
	Vector2 markerSize;
	bool lockOnStarted=false;
	// Use this for initialization
	void Start ()
	{
		centerPos=new Vector2(Screen.width*centerWidthPercent,Screen.height*centerHeightPercent);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// centerPos is fixed in Start from the screen size at that moment, so a later resolution
		// change does not move the ray.
		if (Physics.Raycast(cam.ScreenPointToRay(centerPos),out hit,maxLockDistance,targetMask))
		{
			lastTarget=hit.collider;
			// A target already in the batch neither adds progress nor gets queued again.
			if (currentEnemiesLocked.Contains(lastTarget.gameObject)== false)
			{
				lastTargetPosition=hit.collider.transform;
				secondsLockedOn +=Time.deltaTime/secondsToCompleteLockOn;
				
				lockOnScreenPos =  cam.WorldToScreenPoint(lastTargetPosition.position);
				// The y value is flipped because screen points start at the bottom while GUI rects
				// start at the top.
				rectLockOn = new Rect(lockOnScreenPos.x - markerSize.x/2, Screen.height - lockOnScreenPos.y - markerSize.y/2, 
			                      markerSize.x, markerSize.y);
				
				// Once progress reaches 1 it stays there until LockOn, so after the first lock
				// every further new target hit during the window is queued on its first frame.
				secondsLockedOn = Mathf.Clamp01(secondsLockedOn);
				if (secondsLockedOn ==1)
				{
					lockOnCompleted = true;
					// The batch is capped at maxEnemiesLocked; a target past the cap is neither
					// queued nor marked.
					if (currentEnemiesLocked.Count < maxEnemiesLocked)
					{
						currentEnemiesLocked.Add((lastTarget.gameObject));
						GameObject go = Instantiate(lockedOnMarkerPrefab,lastTarget.transform.position,Quaternion.identity) as GameObject;
						go.transform.parent = lastTarget.transform;
						enemiesMarkers.Add(go);
						
						// Only the first lock in a batch starts the timer. For example, with
						// secondsToShoot 5, all targets hit in the following 5 s are released
						// together.
						if (!lockOnStarted)
						{
							lockOnStarted=true;
							Invoke("LockOn",secondsToShoot);

						}
						Debug.LogError("Added");
					}
				}
			}
		}
		else
		{
			// Progress is lost when the crosshair leaves a target, but only while no batch is
			// pending.
			if (!lockOnStarted)
			{
				secondsLockedOn = 0;
			}
		}
		foreach(Image im in lockonImages)
		{
			im.enabled = false;
			// The images stay full while a batch is pending and show the partial progress
			// otherwise.
			im.fillAmount = lockOnStarted?1: secondsLockedOn;
			im.enabled = true;
		}


	}
	void LockOn()
	{
		// Targets destroyed while queued compare equal to null and are dropped before their
		// transforms are read.
		currentEnemiesLocked.RemoveAll(target => target == null);
		foreach (GameObject go in currentEnemiesLocked)
		{
			enemiesLocked.Add(go.transform);
		}
		currentEnemiesLocked.Clear();
		DestroyMarkers();
		// notifyMe must have been assigned, through NotifyLockEvents or the inspector, before the
		// first batch completes.
		notifyMe.OnLockOnCompleted(null);
		secondsLockedOn=0;
		lockOnCompleted = false;
		lockOnStarted=false;
	}
	void DestroyMarkers()
	{
		foreach(GameObject go in enemiesMarkers)
		{
			Destroy(go);
		}
		enemiesMarkers.Clear();
	}
	public override void Draw()
	{
		// Leaves lockOnScreenPos at the screen point of the last non-null locked enemy.
		foreach (Transform tfEnemy in enemiesLocked)
		{
			if (tfEnemy != null)
			{
				lockOnScreenPos =  cam.WorldToScreenPoint(tfEnemy.position);
			}
		}
	}
	public override bool ObjectiveAvailable()
	{
		// True from the first completed lock until LockOn resets the flag.
		if (lockOnCompleted)
		{
			return true;
		}
		return false;
	}
	public override List<Transform> GetObjectives()
	{
		// Returns the list instance itself, so changes made by a caller also change this system's
		// state.
		return enemiesLocked;
	}
	public override bool ReadyToShoot()
	{
		// enemiesLocked is only added to here, so readiness depends on what callers do with the
		// list.
		return enemiesLocked.Count >0;
	}
	
}
