/*
 * The player in a training stage. Start turns on the aiming system of weaponIndex, listens to its
 * locks and sets the crosshair of that weapon. Each completed lock fires the weapon at every
 * locked target and waits the weapon's reload time (same target as the last shot or a new one);
 * targets locked meanwhile wait in the list for the reload. Every frame the gaze ray decodes the
 * object it rests on, such as a bomb, at decoderMultiplier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerControl : MonoBehaviour, I_AimEventListener
{
	public int weaponIndex;

	public PC_AimingSystem[] aimingSystems;
	public Transform shootingPoint;
	public Transform lowShootingPoint;
	public Image crossHair;

	public Camera gazeCamera;
	public LayerMask decodeLayer;
	public float decoderMultiplier = 1;

	private PC_AimingSystem aimingSystem;
	private bool readyToShoot = true;
	private Transform lastTarget;
	private Vector2 middlePoint;
	private RaycastHit hit;

	void Start ()
	{
		foreach(PC_AimingSystem system in aimingSystems)
		{
			system.Desactivate();
		}
		aimingSystem = aimingSystems[weaponIndex];
		aimingSystem.Activate();
		aimingSystem.NotifyLockEvents(this);

		crossHair.sprite = WeaponsStaticData.weaponCrossHair[weaponIndex];
		crossHair.color = WeaponsStaticData.weaponCrossHairColor[weaponIndex];

		if(GameStats.stereoMode)
		{
			middlePoint = new Vector2(Screen.width * 0.25f, Screen.height/2f);
		}
		else
		{
			middlePoint = new Vector2(Screen.width/2, Screen.height/2f);
		}
	}

	public void SetDecoderMultiplier(float multiplier)
	{
		decoderMultiplier = multiplier;
	}

	void Update ()
	{
		if(Physics.Raycast(gazeCamera.ScreenPointToRay(middlePoint), out hit, Mathf.Infinity, decodeLayer))
		{
			DecodingObject decodingObject = hit.collider.GetComponent<DecodingObject>();
			if(decodingObject != null)
			{
				decodingObject.Decode(decoderMultiplier);
			}
		}
	}

	public void OnLockOnStarted()
	{
	}

	public void OnLockOnEnded()
	{
	}

	public void OnLockOnCompleted(GameObject[] enemy)
	{
		if(readyToShoot)
		{
			Shoot();
		}
	}

	void Shoot()
	{
		List<Transform> targets = aimingSystem.GetObjectives();
		bool shot = false;
		float secondsToReload = 0;
		Transform point = WeaponsStaticData.useLowShootingPoint[weaponIndex] ? lowShootingPoint : shootingPoint;

		foreach(Transform target in targets)
		{
			if(target != null)
			{
				GameObject go = Instantiate(WeaponsStaticData.weapon[weaponIndex], point.position, point.rotation) as GameObject;
				PCPlayerWeapon weapon = go.GetComponent<PCPlayerWeapon>();
				weapon.SetTarget(target);
				if(target == lastTarget)
				{
					secondsToReload = weapon.GetSecondsToReloadSameTarget();
				}
				else
				{
					secondsToReload = weapon.GetSecondsToReloadNewTarget();
				}
				lastTarget = target;
				shot = true;
			}
		}
		// The aiming systems leave emptying the list to the caller.
		targets.Clear();

		if(shot)
		{
			readyToShoot = false;
			Invoke("Reload", secondsToReload);
		}
	}

	void Reload()
	{
		readyToShoot = true;
		if(aimingSystem.ReadyToShoot())
		{
			Shoot();
		}
	}
}
