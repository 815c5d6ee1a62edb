/*
 * Runs the bomb tutorial as a chain of Invoke calls. After secondsToStart the first speech plays.
 * secondsToAction after it ends, bombControl is configured and polled every 3 s. Five seconds
 * after it is gone, a congratulation plays, then the tutorial is recorded and the next stage
 * loads. Each frame Update raycasts through optionsPicker. Gazing at skipAudioCollider while
 * canSkip starts a countdown; looking away cancels it, and when it finishes it jumps to the step
 * that status names.
 */
using UnityEngine;
using UnityEngine.UI;

public class ARITutorialBombScript : MonoBehaviour, I_TriggerNotification {

	enum Type_TutorialBombStatus {speechToDecode, congratulationMessage};

	public OptionsPickerController optionsPicker;
	public Text[] skipMessage;
	public Collider skipAudioCollider;
	public string tutorialLevel;
	public string stageToLoadOnFinished;
	public float secondsToStart;
	public AudioClip speechToDecode;
	public float secondsToAction;
	public AudioClip congratulationMessage;
	public BombControl bombControl;

	private Type_TutorialBombStatus status;
	private bool canSkip;
	private bool countdownSkipStarted;
	private int countdown = 3;
	
	// Use this for initialization
	void Start () {
		Invoke("StartFirstSpeach", secondsToStart);

	}
	
	private void StartFirstSpeach()
	{
		canSkip = true;
		status = Type_TutorialBombStatus.speechToDecode;

		SoundCenter.PlayVoice(speechToDecode);
		Invoke("DecodeBomb", secondsToAction + speechToDecode.length);//wait the explanation end and a little more before decode
	}
	
	private void DecodeBomb()
	{
		NotifyTriggerExit();//the speech is over: no skip until A.R.I speaks again
		canSkip = false;
		SoundCenter.StopVoiceIcon();
		bombControl.SetConfig(1f, -1f, 10, null);
		Invoke("CheckBombDecoded", 3f);
	}

	private void CheckBombDecoded()
	{
		// A destroyed Unity object compares equal to null, so this keeps polling until the bomb
		// object is gone.
		if(bombControl == null)
		{
			Invoke("TrainingBombCompleted", 5f);
		}
		else
		{

			Invoke("CheckBombDecoded", 3f);
		}

	}
	
	private void TrainingBombCompleted()
	{
		status = Type_TutorialBombStatus.congratulationMessage;
		canSkip = true;
		SoundCenter.PlayVoice(congratulationMessage);
		Invoke("LoadLevel", secondsToAction + congratulationMessage.length);//wait the explanation end and a little more to finish
	}
	
	private void LoadLevel()
	{
		SoundCenter.StopVoiceIcon();

		// The key is the prefix plus tutorialLevel; UnlockAll writes the same form for its two
		// tutorials.
		PlayerPrefs.SetInt("TutorialPlayed" + tutorialLevel, 1);
		Application.LoadLevelAsync(stageToLoadOnFinished);

	}

	public void Update()
	{
		
		optionsPicker.CheckHit(this);
		
	}
	
	public void NotifyTrigger(Collider col)
	{
		if(canSkip && (col == skipAudioCollider) && !countdownSkipStarted)
		{
			countdownSkipStarted = true;
			countdown = 3;
			SkipAudioCountdown();
		}
		
	}
	
	public void NotifyTriggerExit()
	{

		if(canSkip && countdownSkipStarted)
		{
			HideSkipMessage();
			CancelInvoke("SkipAudioCountdown");
			countdownSkipStarted = false;
		}

	}
	
	
	public void SkipAudioCountdown()
	{
		// Counts 3, 2, 1 one second apart; the fourth call, about 3 s after the gaze began, does
		// the skip.
		if(countdown == 0)
		{
			SoundCenter.StopVoice();//skip audio
			HideSkipMessage();
			// Dropping every pending Invoke, including the scheduled DecodeBomb or LoadLevel,
			// makes the chosen step run once, directly.
			CancelInvoke();
			switch(status)
			{
				case Type_TutorialBombStatus.speechToDecode:
					DecodeBomb();
					break;
				case Type_TutorialBombStatus.congratulationMessage:
					LoadLevel();
					break;
			}
			
		}
		else
		{
			foreach(Text tx in skipMessage)
			{
				tx.gameObject.SetActive(true);
				tx.text = "Skipping in : " + countdown.ToString();
			}
			
			countdown--;
			Invoke("SkipAudioCountdown", 1f);
		}
	}
	
	public void HideSkipMessage()
	{
		foreach(Text tx in skipMessage)
		{
			tx.gameObject.SetActive(false);
		}
	}
}
