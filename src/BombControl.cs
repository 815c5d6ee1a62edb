/*
 * Spins a bomb, repeats an alarm, and ends either by exploding or by being decoded. SetConfig
 * schedules the fuse and the reminder through Invoke, and the inherited Decode loop may reach
 * DecodeCompleted first. Both endings cancel every pending Invoke, spawn an effect given the game
 * controller, play the sound and remove mainGO a second later.
 */
using UnityEngine;

using System;


public class BombControl : DecodingObject
{
	
	
	// PUBLICS =====================================================================
	
	public GameObject bombExplossionGO;									// prefab de la explossio
	public GameObject bombHackedExplossionGO;							// prefab de la explossio neutralitzada
	
	public Collider decodeCollider;										// area per poder decodificar la bomba
	public AudioClip bombExplossionSound;								// la sirena de 10 segons
	public AudioClip[] alarm30Seconds;
	public Renderer core;												// referencia al renderer del core
	public Material matDisabled;										// material per desactivar el core

	public Transform mainGO;											// el que s'esborren quan la bomba acaba
	
	public Transform tfToRotate;										// transform del objecte que es va a rotar
	public Vector3 rotationV3;											// valors per rotar l'objecte

	// STATIC PUBLICS ===============================================================

	public static Vector2 minRndVelocity = new Vector2(60,180);			// velocitat minima i rang aleatori de la velocitat de rotacio de la bomba
	/// <summary>
	/// Static, so one instance serves every bomb; only the first bomb to wake creates it.
	/// </summary>
	public static GameObject lightAnimatorPrefabDeployed;				// contenidor del prefab dels llums que s'instanciara una sola vegada per a totes les bombes

	// PRIVATES =====================================================================	


	private GameController gameController;
	/// <summary>
	/// Used both as the delay before the first alarm and between later alarms.
	/// </summary>
	private static float secondsBetweenAdverticements = 30;
	// =================================================================================	
	
    public override void Awake() 
    {
        // With the defaults the minimum passed is 60 and the maximum is 60 plus up to 180, so
        // between 60 and 240.
        rotationV3 = OrbeStaticData.RandomRangeV3(minRndVelocity.x, minRndVelocity.x + (UnityEngine.Random.value * minRndVelocity.y), true);
        CreateLightAnimator();
	}
	
	public void SetGameController(GameController gcontrol)
	{
		gameController = gcontrol;
	}
	
	static void CreateLightAnimator()
	{
		if(lightAnimatorPrefabDeployed == null)
		{
			lightAnimatorPrefabDeployed = Instantiate(Resources.Load<GameObject>("IntermitentLightAnimator")) as GameObject;
		}
	}

	// AQUESTA CRIDA SERVIRA PER TRANSMETRE LES DADES DE CONFIGURACIO DE LA BOMBA. QUAN
	// ES CREA LES COSES ES PONEN AMB UNS VALORS PER DEFECTE PER QUE PUGUIN HEREDAR 
	// LES CARACTERISTIQUES DE LA CLASSE DecodingObject
	public void SetConfig(float secondsToStart,float secondsExplode, float secondsDecode, GameController gcontrol)
	{
		secondsToDecode = secondsDecode;

        // -1 means no fuse: the bomb never explodes by itself but still sounds reminders. E.g.
        // start 5 and explode 60 give an explosion at 65 s and a first alarm at 35 s.
        if(secondsExplode != -1)
        {
		  Invoke("Explossion",secondsToStart + secondsExplode);		// inicialitza els esdeveniments temporitzats de la bomba
        }

		Invoke("RememberMe",secondsToStart + secondsBetweenAdverticements);
		gameController = gcontrol;
		
		

	}
	
	public void RememberMe()
	{
		// Cleared before rescheduling so each run leaves exactly one reminder pending.
		CancelInvoke("RememberMe");
		// alarm30Seconds needs an entry at every index GetBGSoundIndex can return.
		SoundCenter.PlayOneShoot(alarm30Seconds[SoundCenter.GetBGSoundIndex()]);
		Invoke("RememberMe",secondsBetweenAdverticements);
	}

	// CANCELA LA EXPLOSSIO O EL TEMPS LIMIT -----
	public override void DecodeCompleted()
	{
		// Clears both the fuse and the reminder, so a decoded bomb neither explodes nor keeps
		// alarming.
		CancelInvoke();
		decodeCollider.enabled = false;
		
		GPGManager.UnlockAchievement(Type_Achievements.Hacker, 1);
        // GetInt yields 0 for a missing key, so the first defused bomb stores 1.
        PlayerPrefs.SetInt("bombsDeactivated", PlayerPrefs.GetInt("bombsDeactivated") + 1);

		// crea l'efecte
		GameObject go = Instantiate(bombHackedExplossionGO) as GameObject;
		go.transform.position = transform.position;
		
		go.GetComponent<waveEffectControl>().SetGameControl(gameController);
		
		SoundCenter.PlayOneShoot(bombExplossionSound);

		Destroy(mainGO.gameObject,1);
	}

	public void Explossion()
	{
		CancelInvoke();
		decodeCollider.enabled = false;
		GameObject go = Instantiate(bombExplossionGO) as GameObject;
		go.transform.position = transform.position;
		
		go.GetComponent<waveEffectControl>().SetGameControl(gameController);
		
		SoundCenter.PlayOneShoot(bombExplossionSound);
		
		// OJU! la bomba es destrueix a ella mateixa pasats 1 segon
		Destroy(mainGO.gameObject,1f);		// el cridem desde la bomba i la sencera desapareix
	}

	void Update()
	{
		// deltaTime turns rotationV3 into degrees per second, whatever the frame rate.
		tfToRotate.Rotate(rotationV3 * Time.deltaTime);	// rotacio de la bomba
	}
}
