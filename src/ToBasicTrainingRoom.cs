/*
 * Lowers the player and ARI with a floor, then tweens toward white and loads a level. Execute
 * parents both to the floor and enables Update, which lerps the floor down. After
 * secondsToStartLoadingBattle the color tween starts, and three seconds later the tutorial level
 * in BasicTrainingStaticData loads, or battleLevel if none is set.
 */
using UnityEngine;

public class ToBasicTrainingRoom : PC_Action
{
	public Transform floor, initialFloorPosition, finalFloorPosition;
	public Transform player;
	public Transform ARI;
	public ColorTween toColor;
	public AudioClip movingDownSound;
	public string battleLevel;
    public float secondsToStartLoadingBattle = 5.0f, secondsToCompleteMovement = 45.0f;
	private float accumulatedTime;
	private float timeMultiplier;

	void Awake()
	{
		// Disabled until Execute runs, so Update cannot move the floor early.
		enabled = false;
	}

	public override void Execute ()
	{
		enabled = true;
		SoundCenter.PlayOneShoot(movingDownSound);
		player.parent = floor;
		ARI.parent = floor;
		accumulatedTime = 0.0f;
		// With 45 seconds, each second adds about 0.022, so progress reaches 1 after 45 seconds.
		timeMultiplier = 1.0f / secondsToCompleteMovement;
		Invoke("StartLoadingBattle", secondsToStartLoadingBattle);
	}

	public void StartLoadingBattle()
	{
		toColor.gameObject.SetActive(true);
		toColor.Set(Color.white, 3.0f);
		Invoke("LoadBattle", 3.0f);
	}

	public void LoadBattle()
	{
		if(BasicTrainingStaticData.tutorialLevel != string.Empty)
		{
			Application.LoadLevelAsync(BasicTrainingStaticData.tutorialLevel);
		}
		else
		{
			Application.LoadLevelAsync(battleLevel);
		}
	}
	
	public void Update()
	{
		accumulatedTime += Time.deltaTime * timeMultiplier;
		if(accumulatedTime >= 1.0f)
		{
			floor.position = finalFloorPosition.position;
			enabled = false;
		}
		else
		{
			floor.position = Vector3.Lerp(initialFloorPosition.position, finalFloorPosition.position, accumulatedTime);
		}
	}
}
