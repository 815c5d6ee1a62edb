/*
 * A display orb that turns in place between random directions and fires a missile at the player
 * every so many turns. SearchNewDestiny counts the turns. When the count reaches movementsToShoot,
 * it resets the count, faces the origin and runs the Shoot, Lvl1, Lvl3 and PerformShoot chain.
 * That chain calls SearchNewDestiny again 2 seconds after firing. FlyAgain only resets the
 * material, so the orb never translates.
 */
using UnityEngine;

public class OrbeType2SubControlViewer : MonoBehaviour {

	private static float minMovementsToShoot = 12.0f;
	private static float rndMovementsToShoot = 40.0f;


	private static float newDestinyMaxRotation = 120.0f;


	public static float secondsToLvl1 = 1.0f;
	public static float secondsToLvl2 = 2.0f;
	public static float secondsToLvl3 = 3.0f;
	public static float secondsToShoot = 1.0f;
	public static float secondsToMove = 2.0f;
	public static float shootingPointSpeed = 20.0f;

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


	private static float ringsSpeed = 220.0f;
	private static Vector3 ringCurrentDir = Vector3.up;

	public static float minMovementRange = 30;
	public static float maxMovementRange = 85;

	private static int enemyIndex = 1;

	void Start () {
		InitMovementCounter();
		Invoke("GameStarted" , GameController.secondsToStartGame);
		
	}
	
	public void GameStarted(){


	}
	
	private void InitMovementCounter(){
		
		// Truncation gives a whole count from 12 to 52: a Random.Range result of 17.8 yields 12 +
		// 17 = 29 turns.
		movementsToShoot =  minMovementsToShoot + (int)Random.Range(0 , rndMovementsToShoot);
		
		currentMovements = 0;
		
		
	}
	
	
	
	public void Shoot(){

		SoundCenter.PlayAlert(EnemiesStaticData.alertSounds[enemyIndex]);
		Invoke("Lvl1" , secondsToLvl1);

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

	}

	
	public void PerformShoot(){
		(Instantiate(weapon , transform.position , transform.rotation) as GameObject).GetComponent<EnemyMissileBehaviour>().SetTarget(GameController.GetPlayer());
		
		Invoke("SearchNewDestiny" , secondsToMove);

		colTween.SetMaterials(rend.material);
		colTween.ToColor(0 , secondsToMove);
		
	}
	
	
	
	public void SearchNewDestiny(){
		


		currentMovements++;

		// Exact float comparison works because both values are whole numbers and the counter
		// starts at 0 and rises by 1.
		if (currentMovements == movementsToShoot){
			
			InitMovementCounter();
			destiny = Vector3.zero;
			
			// With rotateOrbe's default 1 second turn, the alert sounds 1 second in and the
			// missile leaves 4 seconds after that.
			Invoke("Shoot" , rotateOrbe.Set(Quaternion.LookRotation(destiny - transform.position)));
		}else {

			

			// Only the direction from the orb to this point matters, since the orb turns toward it
			// but does not move.
			destiny = OrbeStaticData.RandomRangeV3(0 , 1 , true);



			
			
			Invoke("FlyAgain" , rotateOrbe.Set(Quaternion.LookRotation(destiny - transform.position)));
		}
		
		
		
	}
	
	public void FlyAgain(){
		
		rend.material = OrbeStaticData.GetMaterialPerLevel(0);
		
		
	}
	
	void Update () {
		ring1.transform.Rotate(ringCurrentDir*ringsSpeed*Time.deltaTime , Space.Self);
		ring2.transform.Rotate(ringCurrentDir*-ringsSpeed*Time.deltaTime , Space.Self);
		
	}
}
