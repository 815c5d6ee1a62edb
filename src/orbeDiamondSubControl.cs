/*
 * Drives an orb enemy that hops between random points until a random delay marks it ready, then
 * aims at the player, spins up and flies forward. Its movement, bounds and aim components report
 * back to it. Each finished hop starts another hop or, once the orb is ready, the attack, and
 * leaving the action zone makes it self-destruct. The attack is a chain of Invoke delays: 1.5 s of
 * aiming, 12 s of spinning, then launch.
 */
using UnityEngine;

public class orbeDiamondSubControl : PC_Enemy, I_NotifyEvent
{
	
	public MoveForwardDiamond moveForwardDiamond;
	
	public CheckOutOfBounds checkOutOfBounds;
	
	public LifeControl lifeControl;

	public TranslateDiamond movementController;

	public LookToTransformDiamond aimController;

	public RotationDiamond rotationController;

	public GameObject trail;
	
	private static Vector3 movementScale = new Vector3 (3, 3, 3);
	private static float minAnchor = 2;
	private static float maxAnchor = 8;
	
	public static float minMovementRange = 30;
	public static float maxMovementRange = 85;

	public static float minSecondsToShootPlayer = 15;
	public static float rndSecondsToShootPlayer = 130;

	public static float rotationDegreesPerSecond = 270;

	public static float secondsToCompleteAim = 1.5f;
	public static float secondsToShoot = 12;
	
	static Vector3 v3;
	static Vector3 rv3;

	private int movementsToShoot;

	private int currentMovements;

	private bool readyToShoot;

	private bool onlyYPositivePositions;

	private static int enemyIndex = 2;

	public override void RandomPosition ()
	{
		onlyYPositivePositions = false;
		transform.position = OrbeStaticData.RandomRangeShere (minMovementRange, maxMovementRange);
		
	}
	
	public override void RandomPositionOnlyY ()
	{
		onlyYPositivePositions = true;
		transform.position = OrbeStaticData.RandomRangeShereYPositive (minMovementRange, maxMovementRange);
	}

	void Start ()
	{
		checkOutOfBounds.SetEventListener (this);
		movementController.SetEventListener (this);
		
		Move ();

		Invoke ("GameStarted", GameController.secondsToStartGame);
	}

	public void GameStarted ()
	{
		// Readiness comes 15 to 145 seconds after the start delay: 15 plus 130 times a random
		// value between 0 and 1.
		Invoke ("ReadyToShoot", minSecondsToShootPlayer + rndSecondsToShootPlayer * Random.value);
	}

	void Move ()
	{
			
		// Nudges the position by a small random offset and rescales it to a random distance of 30
		// to 85 from the world origin. The anchor is the midpoint shifted by another random
		// offset, with y set to 0 in Y-positive mode.
		v3 = transform.position;

		rv3 = OrbeStaticData.RandomRangeV3 (0.1f, 0.2f, true);
		v3 += rv3;

		v3.Normalize ();
		v3 *= Random.Range(minMovementRange,maxMovementRange);

		rv3 = ((v3 - transform.position) / 2) + transform.position;
		rv3 += OrbeStaticData.RandomRangeV3 (minAnchor, maxAnchor, true);

		if (onlyYPositivePositions) {
			rv3 = new Vector3(rv3.x, 0, rv3.z);		
		}

		movementController.Set (rv3, v3);
		
	}
	
	void Shoot ()
	{
		SoundCenter.PlayAlert (EnemiesStaticData.alertSounds [enemyIndex]);
		
		status = Type_StatusScore.coolingUp;

		aimController.Set (GameController.GetPlayer ());

		Invoke ("AimCompleted", secondsToCompleteAim);
	}

	void AimCompleted ()
	{
		rotationController.Set ();
		
		Invoke ("PerformShootAttack", secondsToShoot);
	}

	void PerformShootAttack ()
	{
		status = Type_StatusScore.coolingDown;
		
		trail.SetActive (true);
		
		moveForwardDiamond.Set ();
	}

	public void OutOfBounds ()
	{
		lifeControl.SelfDestruct ();
	}

	public void MovementFinished ()
	{
		// Readiness is checked only when a hop ends, so the attack waits for the current hop to
		// finish.
		if (readyToShoot) {
			Shoot ();
		} else {
			Move ();
		}
		
	}

	public void ReadyToShoot ()
	{
		readyToShoot = true;
	}
}
