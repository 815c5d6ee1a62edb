/*
 * A tutorial orb that stays in place. Each call to Shoot plays the alert, tweens the colour
 * through levels 1 and 2, swaps to the level-2 material and fires one seeker at target, 4 seconds
 * after Shoot with these delays.
 */
using UnityEngine;

public class OrbeType2SubControlTutorial : PC_Enemy {

	public Transform target;

	public AudioClip alertAudio;


	public static float secondsToLvl1 = 1.0f;
	public static float secondsToLvl2 = 2.0f;
	public static float secondsToLvl3 = 3.0f;
	public static float secondsToShoot = 1.0f;
	public static float secondsToMove = 2.0f;
	public static float shootingPointSpeed = 20.0f;



	public ColorTweener1Mat colTween;
	public GameObject weapon;
	public Transform ring1;
	public Transform ring2;
	public Transform shootingPoint;
	public Renderer rend;



	private static float ringsSpeed = 220.0f;
	private static Vector3 ringCurrentDir = Vector3.up;

	void Start () {

		colTween.SetMaterials(rend.material);

	}



	public void Shoot(){

		SoundCenter.PlayAlert(alertAudio);
		Invoke("Lvl1" , secondsToLvl1);

		// Lvl3 replaces rend.material, so a repeated Shoot must re-point the tweener at the
		// current material.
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
		(Instantiate(weapon , transform.position , transform.rotation) as GameObject).GetComponent<StraightSeekerMovement>().SetTarget(this.target);

		// Nothing is scheduled after this, so the next shot needs another call to Shoot.
		status = Type_StatusScore.coolingDown;

		colTween.SetMaterials(rend.material);
		colTween.ToColor(0 , secondsToMove);


	}

	void Update () {
		ring1.transform.Rotate(ringCurrentDir*ringsSpeed*Time.deltaTime , Space.Self);
		ring2.transform.Rotate(ringCurrentDir*-ringsSpeed*Time.deltaTime , Space.Self);

	}
}
