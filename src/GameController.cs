/*
 * Runs one training stage from setup to scoreboard. Awake reads the stage chosen by
 * BasicTrainingStaticData.waveIndex and pushes its values into the orb movement ranges, shield,
 * weapon, bombs and mission rules. Start spawns the wave. Each death reported through NotifyDeath
 * updates the combo, the counters and the mission checks, and may end in Victory or Defeat. Both
 * end states go through CombatEnd, which fades the screen and invokes ShowScore; ShowScore builds
 * the scoreboard, saves the record and destroys this controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour,INotifyDeath 
{
	public static int secondsToStartGame=5;
	/// <summary>
	/// Replaced by the stage's seconds in Awake, and used as the base of the time bonus.
	/// </summary>
	public static int secondsToEndGame=600;

	public bool useOnlyYPositive;
	
	public BasicTrainingConfiguration basicTrainingConfiguration;
	public PlayerControl playerControl;
	public ShieldControl shieldControl;
	public GameMessagesController gameMSGController;

	public GameObject deleteOnGameCompletion;
	public Transform playerLookingDirection;
	public static Transform tfPlayer;

	//gameplay that the player has to follow
	public static Type_Mission typeGameplay;

	//number of enemies Killed
	public static int enemiesKilled;
	public static int enemiesTotal;

	public static float lastEnemyTime;
	public static int minMultHitsNumber;//1st, how many combos ought to be made
	public static int minMultiHitsHit;//2nd, how many at maximum to consider a combo
	public static int multiHits;

	public static Type_Enemy enemyToDestroy;//if onlyEnmieyDestroy is selected then this enemy will be the one that restrict the player on missiles 

	/// <summary>
	/// Number of required-type kills still needed; Victory is reached when it drops to 0.
	/// </summary>
	public int restrictedEnemiesToTakeDown;
	public int maxAllowedFails;
	public int currentFails;

	public ColorTween colTween;

//	explosive enemeis
	public string[] bombResourceSTR = {"bombBasic"};

	public EnemiesCreatorSphere enemyGenerator;

	/// <summary>
	/// Per-type enemy counts from the stage: index 0 is Type1 orbs, 1 is Type2, 2 is diamond.
	/// </summary>
	int[] enemiesToCreate;
	/// <summary>
	/// Starts at the number the generator created and drops by one per reported death.
	/// </summary>
	int currentEnemies;
	int currentBombs;
	public ScoreController scoreController;

	float timeStart;
	/// <summary>
	/// Holds elapsed combat time, Time.time minus timeStart, measured at CombatEnd.
	/// </summary>
	float secondsElapsed;

	public Text totalTime;
	bool timeFinished=false;

	public float secondsToCloseCombinedCount=2;

	/// <summary>
	/// Credits read before this stage's reward is added, so the scoreboard can show old and new
	/// totals.
	/// </summary>
	int currentCredits;
	int missionCreditsAmount=0;
	bool newRecord=false;
	/// <summary>
	/// Static, so Awake resets it for each stage; gameVictory is always written by Defeat or
	/// Victory before ShowScore reads it.
	/// </summary>
	static bool gameFinished=false;
	static bool gameVictory=false;
	bool intermitentLightOnScene=false;

	void Awake()
	{
		enemiesKilled = 0;
		enemiesTotal = 0;
		
		currentCredits = PlayerPrefs.GetInt(GameStats.creditsSTR,0);
		gameFinished = false;



		Debug.LogError(BasicTrainingStaticData.waveIndex);
		BasicTrainingStageInfo info = basicTrainingConfiguration.GetStageData(BasicTrainingStaticData.waveIndex);
		OrbeStaticData.SetMaxVerticalRotation(info.maxVerticalRotation);
		// Types beyond index 2 are ignored; minSphereDistance and maxSphereDistance must be at
		// least as long as enemiesNumber.
		for(int i=0; i < info.enemiesNumber.Length;i++)
		{
			switch(i)
			{
			case 0:
				OrbeType1SubControl.minMovementRange=info.minSphereDistance[i];
				OrbeType1SubControl.maxMovementRange=info.maxSphereDistance[i];
				enemiesTotal+=info.enemiesNumber[i];
				break;
			case 1:
				OrbeType2SubControl.minMovementRange=info.minSphereDistance[i];
				OrbeType2SubControl.maxMovementRange=info.maxSphereDistance[i];
				enemiesTotal+=info.enemiesNumber[i];
				break;
			case 2:
				orbeDiamondSubControl.minMovementRange=info.minSphereDistance[i];
				orbeDiamondSubControl.maxMovementRange=info.maxSphereDistance[i];
				enemiesTotal+=info.enemiesNumber[i];
				break;
			}
		}	
		secondsToEndGame = info.seconds;
		// Both maximum and current life are set, so the shield starts full.
		shieldControl.shieldMaxLife= info.shieldGeneratorLevel;
		shieldControl.shieldLife= info.shieldGeneratorLevel;
		shieldControl.secondsToReloadShield = info.secondsToIncreaseShield;
		playerControl.weaponIndex = ((int)info.mainWeaponAllowed);
		// Weapon 0 grants no achievement here; weapons 1 to 3 unlock their first-use achievement.
		switch (playerControl.weaponIndex)
		{
		case 1:
			GPGManager.UnlockAchievement(Type_Achievements.LaserShot);
			break;
		case 2:
			GPGManager.UnlockAchievement(Type_Achievements.MultiMissile);
			break;
		case 3:
			GPGManager.UnlockAchievement(Type_Achievements.GuidedMissile);
			break;
		}
		//mission
		typeGameplay = info.mission;
		Debug.LogError(info.mission);

		//bombas
		if (info.bombType != null)
		{
			for (int i=0; i < info.bombType.Length; i++)
			{
				Type_BombToDisable type = info.bombType[i];
				switch(type)
				{
				case Type_BombToDisable.basic:
					BombBasicCreator(info.playerDecodingMultiplier,info.position[i],info.rotation[i],info.bombSecondsToExplode[i],info.bombSecondsToDecode[i]);
					break;
				}
			}
		}

		//CONFIG CHALLENGE
		switch (info.mission)
		{
		case Type_Mission.destroyAll:
			break;
		case Type_Mission.multiHitChallenge:

			minMultHitsNumber = info.minMultHitsNumber;
			minMultiHitsHit = info.minMultiHitsHit;
			multiHits =0;
			break;
		case Type_Mission.targetsRestriction:
			enemyToDestroy =  info.onlyEnemyToDestroy;
			// The enemy type's numeric value indexes enemiesNumber, so a value of 1 takes the
			// Type2 count as the kills to reach.
			restrictedEnemiesToTakeDown = info.enemiesNumber[(int) info.onlyEnemyToDestroy];
			maxAllowedFails = info.maxAllowedFails;
			currentFails =0;
			break;

		}	
		// Applies to every mission, replacing the value set in the multi-hit case above.
		minMultiHitsHit = 2;

		enemiesToCreate = info.enemiesNumber;
		missionCreditsAmount = info.credits;//creditos obtenidos en stage
	}

	/// <summary>
	/// Called from both Defeat and Victory: reports multiHits and the kill count to the achievement
	/// that matches the weapon index.
	/// </summary>
	void UpdateWeaponAchievements()
	{
		if (multiHits > 0)
		{
			GPGManager.UnlockAchievement(Type_Achievements.TwoInARow,multiHits);
		}
		if (playerControl.weaponIndex ==0)
		{
			GPGManager.UnlockAchievement(Type_Achievements.MasterTheBasics,enemiesKilled);
		}
		else if (playerControl.weaponIndex ==1)
		{
			GPGManager.UnlockAchievement(Type_Achievements.LaserSurgery,enemiesKilled);
		}
		else if (playerControl.weaponIndex ==2)
		{
			GPGManager.UnlockAchievement(Type_Achievements.RainOfDoom,enemiesKilled);
		}
		else if (playerControl.weaponIndex ==3)
		{
			GPGManager.UnlockAchievement(Type_Achievements.TheRocketer,enemiesKilled);
		}
	}
	/// <summary>
	/// Loads the first bomb resource, places and parents it under this controller, and registers
	/// this controller as its death listener. Each bomb call sets the player's decoder multiplier
	/// again to the same stage value.
	/// </summary>
	public void BombBasicCreator(float playerDecMult,Vector3 position,Vector3 euler,float sExplode, float sDecode)
	{
		currentBombs++;
		GameObject enemy = Instantiate(Resources.Load<GameObject>(bombResourceSTR[0])) as GameObject;
		enemy.transform.position = position;
		enemy.transform.eulerAngles = euler;
		enemy.transform.parent = transform;
		BombControl bController = enemy.GetComponentInChildren<BombControl>();
		bController.SetConfig(
			4,//velocidad que va a tener la bomba
			sExplode,//secs to explode
			sDecode,// secs to decode
			this);//NotifyDeath type of interface
		playerControl.SetDecoderMultiplier(playerDecMult);
	}
	
	

	/// <summary>
	/// Runs after Awake has filled enemiesToCreate; the generator is used once and then removed,
	/// and the overlay fades to transparent over 1 s.
	/// </summary>
	void Start ()
	{
		
		scoreController.Init();
		currentEnemies = enemyGenerator.CreateWave(enemiesToCreate,useOnlyYPositive);
		
		Destroy (enemyGenerator);
		colTween.Set(new Color(1,1,1,0),1);
		
	}
	/// <summary>
	/// Must be called before CombatEnd or Victory so that elapsed times are measured from combat
	/// start.
	/// </summary>
	public void CombatStart()
	{
		timeStart = Time.time;
	}

	public void TimeOver ()
	{
		// Tells the defeat scoreboard that the timer, not failures, ended the stage.
		timeFinished = true;
		Defeat();
	}
	public void CombatEnd()
	{
		// For example, a combat that starts at Time.time 12 and ends at 57 stores 45.
		secondsElapsed = Time.time - timeStart;
		colTween.gameObject.SetActive(true);
		colTween.Set(Color.white,.8f);
		// ShowScore runs 2 s later, after the white fade.
		Invoke("ShowScore",2);
	}
	
	public int GetSecondsLeft()
	{
		// Rounds up, so 44.2 elapsed seconds gives 45.
		return Mathf.CeilToInt(secondsElapsed);
	}
	public int GetEnemiesLeft()
	{
		return currentEnemies;
	}
	
	public static Transform GetPlayer()
	{
		return tfPlayer;
	}
	
	public void NotifyDeath(Transform tf,Type_Enemy typeEnemy)
	{
		// Deaths after the stage has ended change nothing.
		if (!gameFinished)
		{
			// Restarts the combo window: kills at 0 s and 1.5 s with a 2 s window share one combo,
			// which closes at 3.5 s.
			CancelInvoke();
			Invoke("CloseCombinedCount",secondsToCloseCombinedCount);
			currentEnemies--;
		
			scoreController.UpdateCombinedScore();
			if (typeGameplay == Type_Mission.targetsRestriction)
			{
				if (typeEnemy!= enemyToDestroy)
				{
					// A wrong-type kill also closes the combo at once; with maxAllowedFails 2, the
					// third wrong kill means defeat.
					currentFails++;
					CloseCombinedCount();
					if (currentFails > maxAllowedFails)
					{
						Defeat();
						gameFinished = true;
					}
				}
				
				else
				{
					restrictedEnemiesToTakeDown--;
					if (restrictedEnemiesToTakeDown<=0)
					{
						// Victory sets gameFinished, so the all-enemies check below is skipped.
						Victory();
					}
				}
			}
			if (!gameFinished)
			{
				if (currentEnemies ==0)
				{
					totalTime.text = (Time.time - timeStart).ToString();
					if (typeGameplay == Type_Mission.multiHitChallenge)
					{
						gameFinished = true;
						// In the multi-hit challenge, clearing all enemies wins only if enough
						// combos were made.
						if (multiHits>=minMultHitsNumber)
						{
							Victory();
						}
						else
						{
							Defeat();
						}
						
					}
					else
					{
						Victory();
					}
				}
			}
		}
	}
	/// <summary>
	/// CancelInvoke must come before CombatEnd, otherwise the ShowScore call that CombatEnd
	/// schedules would be cancelled too.
	/// </summary>
	public void Defeat()
	{
		gameFinished = true;
		gameVictory = false;
		Debug.LogError("DEFEAT");
		CancelInvoke();
		CloseCombinedCount();
		gameMSGController.GameFinished();
		CombatEnd();


		UpdateWeaponAchievements();
	}

	public void Victory()
	{

		gameFinished = true;
		gameVictory = true;
		
		UpdateWeaponAchievements();
		if (shieldControl.shieldLife <=0)
		{
			GPGManager.UnlockAchievement(Type_Achievements.IHadItUnderControl);
		}
		if (BasicTrainingStaticData.waveIndex ==13)//ES EL ÚLTIMO STAGE
		{
			GPGManager.UnlockAchievement(Type_Achievements.RookieAce);
		}
		// Finishing within 10 s grants both this and the 60 s achievement.
		if (Time.time-timeStart <=10)
		{
			GPGManager.UnlockAchievement(Type_Achievements.Cinderella);
		}
		if (Time.time-timeStart <=60)
		{
			GPGManager.UnlockAchievement(Type_Achievements.LightSpeed);
		}

		if (Time.time-lastEnemyTime >=15)
		{
			GPGManager.UnlockAchievement(Type_Achievements.YouCanHide);
		}
		// Unlocks the next two stages: on waveIndex 4, keys 5 and 6 are set.
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR+(BasicTrainingStaticData.waveIndex+1),1);
		PlayerPrefs.SetInt(GameStats.basicTrainingStageUnlockSTR+(BasicTrainingStaticData.waveIndex+2),1);

		// Adds the stage reward to the saved credits; currentCredits keeps the earlier total for
		// display.
		PlayerPrefs.SetInt(GameStats.creditsSTR,PlayerPrefs.GetInt(GameStats.creditsSTR,0)+missionCreditsAmount);


		CancelInvoke();
		CloseCombinedCount();
		gameMSGController.GameFinished();
		CombatEnd();
	}
	
	public void ShowScore()
	{
		Destroy(deleteOnGameCompletion);
		colTween.gameObject.SetActive(false);
			
		GameObject go = Instantiate(Resources.Load<GameObject>("ScoreBoardGO")) as GameObject;
		go.transform.eulerAngles = new Vector3(0,playerLookingDirection.eulerAngles.y,0);
		OptionsPickerController optC = go.GetComponent<OptionsPickerController>();
		optC.SetActionCamera(Camera.main.camera);
		
		BasicTrainingScoreboardDataLoad scoreData = go.GetComponent<BasicTrainingScoreboardDataLoad>();
		// waveIndex 5 shows wave 3 with sub-wave B; waveIndex 4 shows wave 3 with no sub-wave set.
		scoreData.SetWave((Mathf.FloorToInt(BasicTrainingStaticData.waveIndex/2f)+1).ToString());
		if (BasicTrainingStaticData.waveIndex%2==1)
		{
			scoreData.SetSubWave("B");
		}
		ButtonsDetection btn = go.GetComponent<ButtonsDetection>();
		btn.SetMessagesController(gameMSGController);
		if (gameVictory)
		{
			scoreData.SetSeconds(secondsElapsed);
			scoreData.SetOldCredits(currentCredits);
			scoreData.SetCredits(missionCreditsAmount);
			
			float previousRecord = PlayerPrefs.GetFloat("BasicTrainingTopScore"+BasicTrainingStaticData.waveIndex,0);
		
			
			if (typeGameplay == Type_Mission.destroyAll)
			{
				scoreData.SetRecord(previousRecord);
				scoreData.SetScore(scoreController.GetScore());
			}
			else
			{
				//TIME BONUS IS SET UP HERE, ALTER THE "SCORE" SENT FOR ADDITIONAL CALCULATIONS (+/-)
				scoreData.SetRecord(previousRecord);
				// Adds unused seconds as bonus: with 600 s allowed, 45 s used and 1200 shooting
				// points, the score shown is 1755.
				scoreData.SetScore(Mathf.FloorToInt(scoreController.GetScore()+ (secondsToEndGame - secondsElapsed)));//updated by the bonus points for finishing

				scoreData.SetShootingScore(scoreController.GetScore());
				scoreData.SetTimeScore(secondsToEndGame - secondsElapsed);


			}	
			// The record is compared and saved with the shooting score only, without the time
			// bonus.
			if(scoreController.GetScore() > previousRecord)
			{
				PlayerPrefs.SetFloat("BasicTrainingTopScore"+BasicTrainingStaticData.waveIndex,scoreController.GetScore());
				scoreData.ActivateRecord();
			}
			
			scoreData.SetVictory();

		}
		
		else
		{
			scoreData.SetDefeat(timeFinished);
		}
		// The controller is removed once the scoreboard exists; its static fields remain set.
		Destroy(gameObject);
	}
	
	public void Die()
	{
		shieldControl.DestroyTotally();
	}
	public void CloseCombinedCount()
	{
		// Forwards to the score controller so the running combo is closed.
		scoreController.CloseCombinedCount();
	}

}
