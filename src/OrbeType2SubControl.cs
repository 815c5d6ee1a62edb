/*
 * Drives an enemy orb through a loop: it turns toward a random point with rotateOrbe, then travels
 * there with translateOrbe. When the move ends, MovementFinished either picks the next point or,
 * if a timed shot is due, faces the world origin and starts a charge. The charge runs Shoot, Lvl1,
 * Lvl3 and PerformShoot through chained Invoke delays, fires a missile at the player, then resumes
 * moving.
 */
using UnityEngine;

public class OrbeType2SubControl : PC_Enemy , I_NotifyEvent{

	/// <summary>
	/// The shot timer delay is this plus rndSecondsToShootPlayer times Random.value, so 15 to 145
	/// seconds; at Random.value 0.5 it is 15 + 65 = 80.
	/// </summary>
	public static float minSecondsToShootPlayer = 15.0f;
	public static float rndSecondsToShootPlayer = 130.0f;


	private static float newDestinyMaxRotation = 120.0f;


	public static float secondsToLvl1 = 1.0f;
	public static float secondsToLvl2 = 2.0f;
	public static float secondsToLvl3 = 3.0f;
	public static float secondsToShoot = 10.0f;
	public static float secondsToMove = 2.0f;
	public static float shootingPointSpeed = 20.0f;

	public TranslateOrbe translateOrbe;
	public RotateOrbe rotateOrbe;
	public ColorTweener1Mat colTween;
	public GameObject weapon;
	public Transform ring1;
	public Transform ring2;
	public Transform shootingPoint;
	public Renderer rend;

	private float currentMovements;
	private float movementsToShoot;
	private Vector3 destiny;
	private Quaternion objectiveRotation;

	private bool shooting;
	private bool readyToShoot;


	private static float ringsSpeed = 220.0f;
	private static Vector3 ringCurrentDir = Vector3.up;

	public static float minMovementRange = 30;
	public static float maxMovementRange = 85;

	private static int enemyIndex = 1;

	/// <summary>
	/// Static, so the last RandomPosition or RandomPositionOnlyY call on any orb sets the
	/// destination mode for every orb of this class.
	/// </summary>
	private static bool onlyYPositivePositions = false;

	public override void RandomPosition(){

		onlyYPositivePositions = false;
		transform.position = OrbeStaticData.RandomRangeShere(minMovementRange , maxMovementRange);

	}
	public override void RandomPositionOnlyY(){

		onlyYPositivePositions = true;
		transform.position = OrbeStaticData.RandomRangeShereYPositive(minMovementRange , maxMovementRange);

	}

	void Start () {
		translateOrbe.NotifyMe(this);
		colTween.SetMaterials(rend.material);
		SearchNewDestiny();
		Invoke("GameStarted" , GameController.secondsToStartGame);

	}


	public void GameStarted(){

		Invoke("ReadyToShoot" , minSecondsToShootPlayer + rndSecondsToShootPlayer*Random.value);

	}


	public void Shoot(){

		shooting = true;
		readyToShoot = false;

		destiny = Vector3.zero;

		rotateOrbe.Set(Quaternion.LookRotation(destiny - transform.position));
		SoundCenter.PlayAlert(EnemiesStaticData.alertSounds[enemyIndex]);
		Invoke("Lvl1" , secondsToLvl1);

		// FlyAgain and Lvl3 swap rend.material, so the tweener is pointed at the current material
		// before it fades.
		colTween.SetMaterials(rend.material);
		colTween.ToColor(1 , secondsToLvl1);

	}

	public void Lvl1(){
		Invoke("Lvl3" , secondsToLvl2);

		colTween.ToColor(2 , secondsToLvl2);

	}
	public void Lvl3(){
		rend.material = OrbeStaticData.GetMaterialPerLevel(2);
		Invoke("PerformShoot" , secondsToShoot);

		status = Type_StatusScore.coolingUp;

	}

	public void PerformShoot(){
		(Instantiate(weapon , transform.position , transform.rotation) as GameObject).GetComponent<EnemyMissileBehaviour>().SetTarget(GameController.GetPlayer());
		
		status = Type_StatusScore.coolingDown;

		Invoke("SearchNewDestiny" , secondsToMove);

		colTween.SetMaterials(rend.material);
		colTween.ToColor(0 , secondsToMove);

		shooting = false;
		// The next shot timer starts only after this shot has been fired, so shots never overlap.
		Invoke("ReadyToShoot" , minSecondsToShootPlayer + rndSecondsToShootPlayer*Random.value);

	}



	public void SearchNewDestiny(){



	
		if (onlyYPositivePositions){

			destiny = OrbeStaticData.RandomRangeShereYPositive(minMovementRange , maxMovementRange);

		}else {
			// The radius is uniform between 30 and 85: Random.value 0.2 gives 0.2 * 55 + 30 = 41
			// along the rotated direction.
			destiny = OrbeStaticData.GetNewDestinySphereRotating(transform.position , newDestinyMaxRotation).normalized * (Random.value * (maxMovementRange - minMovementRange) + minMovementRange);

		}


		
		if (onlyYPositivePositions){

			// Flattens the point onto the y = 0 plane, so in this mode the orb moves only
			// horizontally.
			destiny = new Vector3(destiny.x  , 0 , destiny.z);
		}
		
		// Set returns the turn duration, so FlyAgain starts the translation only once the orb
		// faces its destiny.
		Invoke("FlyAgain" , rotateOrbe.Set(Quaternion.LookRotation(destiny - transform.position)));



	}

	public void FlyAgain(){

		rend.material = OrbeStaticData.GetMaterialPerLevel(0);
	
		translateOrbe.Set(destiny);

	}

	void Update () {
		ring1.transform.Rotate(ringCurrentDir*ringsSpeed*Time.deltaTime , Space.Self);
		ring2.transform.Rotate(ringCurrentDir*-ringsSpeed*Time.deltaTime , Space.Self);

	}



	public void ReadyToShoot(){

		// A timer that fires mid-charge does not arm the flag; instead it reschedules itself,
		// unless another ReadyToShoot call is already pending.
		if (!shooting) {

			readyToShoot = true;

		}else {

			if (!IsInvoking("ReadyToShoot")){
				Invoke("ReadyToShoot" , minSecondsToShootPlayer + rndSecondsToShootPlayer*Random.value);
			}

		}


	}

	public void MovementFinished(){

		// readyToShoot is only acted on here, so a due shot waits until the current move has
		// finished.
		if (readyToShoot){
			destiny = Vector3.zero;
			rotateOrbe.Set(Quaternion.LookRotation(destiny - transform.position));
			Shoot();
		}else {
			SearchNewDestiny();
		}

	}

	public void OutOfBounds(){}
}
