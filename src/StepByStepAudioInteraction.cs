/*
 * Runs a room's spoken guidance before and during gaze interaction. Init restores from PlayerPrefs
 * which speeches have played, then plays a random welcome, schedules the initial speech (at once
 * or when startCollider is gazed), or allows play. Each frame Update raycasts through
 * optionsPicker, and NotifyTrigger passes gazes to AnalyzeTrigger while canPlay holds.
 * AnalyzeTrigger plays a collider's clip or forwards the gaze to roomActions. Gazing at
 * skipAudioCollider while isSpeaking starts a skip countdown, and UnlockAudioPlay ends each speech
 * by restoring canPlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class StepByStepAudioInteraction : PC_Action, I_TriggerNotification
{
	//Only one
	public bool isMainRoom;
	public string UDIDRoom;
	public OptionsPickerController optionsPicker;
	public PC_ActionOption roomActions;
	public ColorTween fadeScreenColor;
	//Warning before initial speech is finished
	public bool warningBeforeInitialSpeech;
	public Vector2 minRndSecondsBetweenWarnings;

	//Starter
	public bool hasInitialSpeech;
	public bool startWithCollider;
	public Collider startCollider;
	//Skip
	public Collider skipAudioCollider;
	public Text[] skipMessage;
	//multiple audio
	public bool mustPlayAllAudiosBeforeInteraction;

	public float secondsToWaitBeforeActivation;
	public AudioClip[] warningMessages;
	public AudioClip audioToStart;
	public AudioClip[] welcomeMessages;
	public float secondsToWaitAfterActivation;

	public Collider[] colliders;
	public AudioClip[] audioToPlay;
	public bool[] canRepeat;
	/// <summary>
	/// played, canRepeat and audioToPlay share the indices of colliders; played is also restored
	/// from the keys UDIDRoom + "Speech" + index.
	/// </summary>
	public bool[] played;

	private bool isCurrentRoom;
	private bool found;
	public bool initialSpeechCompleted;
	public bool canPlay;
	public bool isSpeaking;
	private int countdown = 3;
	private bool countdownSkipStarted;
	public bool allAudiosPlayed;
	/// <summary>
	/// Limits the welcome message to the first Init on this component; later calls go straight to
	/// canPlay.
	/// </summary>
	private bool firstTime = true;

	void Start()
	{
		if(isMainRoom)
		{
			Init();
		}

	}


	public void Init()
	{
		if(PlayerPrefs.GetInt(UDIDRoom + "initialSpeech", 0) == 1)//if speech is already played, do not play it again
		{
			initialSpeechCompleted = true;
			if(welcomeMessages.Length > 0 && firstTime)
			{
				firstTime = false;
				isSpeaking = true;
				// Example: with 3 clips, a Random.value of 0.5 gives floor(1.5) = 1. Random.value
				// can reach 1, giving 3, which Min clamps to 2.
				int rnd = Mathf.FloorToInt(Random.value * welcomeMessages.Length);
				rnd = Mathf.Min(welcomeMessages.Length - 1, rnd);
				SoundCenter.PlayVoice(welcomeMessages[rnd]);
				Invoke("UnlockAudioPlay", welcomeMessages[rnd].length + 1f);
			}
			else
			{
				canPlay = true;
			}
		}
		else if(warningBeforeInitialSpeech)
		{
			// Waits x seconds plus a random part of y, so (5, 10) means 5 to 15 s; WarningMessages
			// reschedules itself until StartInitialAudio cancels it.
			Invoke("WarningMessages", minRndSecondsBetweenWarnings.x + Random.value * minRndSecondsBetweenWarnings.y);
		}
		for(int i=0; i<played.Length; i++)
		{
			if(PlayerPrefs.GetInt(UDIDRoom + "Speech" + i.ToString(), 0) == 1)//if speech is already played, do not play it again
			{
				played[i] = true;
			}
		}

		if(hasInitialSpeech && !initialSpeechCompleted)
		{
			if(startWithCollider)
			{
				canPlay = true;
			}
			else
			{
				canPlay = false;
				// Outside the main room a skip hint shows for 2.8 s, and isSpeaking is set during
				// the wait before the speech starts.
				if(!isMainRoom)
				{
					foreach(Text tx in skipMessage)
					{
						tx.text = "Look A.R.I to skip";
						tx.gameObject.SetActive(true);
					}
					Invoke("HideSkipMessage", 2.8f);
					isSpeaking = true;
				}

				// The IsInvoking guard keeps repeated Init calls or gazes from scheduling the
				// speech twice.
				if(!IsInvoking("StartInitialAudio"))
				{
					Invoke("StartInitialAudio", secondsToWaitBeforeActivation);
				}
			}
			
		}
		else
		{
			initialSpeechCompleted = true;
			canPlay = true;
		}
		roomActions.Reset();
	}
	
	private void StartInitialAudio()
	{
		CancelInvoke("WarningMessages");
		SoundCenter.PlayVoice(audioToStart);
		Invoke("InitialAudioFinished", audioToStart.length + secondsToWaitAfterActivation);
	}
	
	private void InitialAudioFinished()
	{
		initialSpeechCompleted = true;
		PlayerPrefs.SetInt(UDIDRoom + "initialSpeech", 1);
		UnlockAudioPlay();
	}

	private void UnlockAudioPlay()
	{
		SoundCenter.StopVoiceIcon();
		canPlay = true;
		isSpeaking = false;
		roomActions.enabled = true;
	}
	
	public void AnalyzeTrigger(Collider col)
	{
		if(canPlay)
		{
			// Before the initial speech completes, only a gaze at startCollider does anything, and
			// only when startWithCollider is set.
			if(!initialSpeechCompleted)
			{
				if(startWithCollider && startCollider == col)
				{
					canPlay = false;
					if(!isMainRoom)
					{
						foreach(Text tx in skipMessage)
						{
							tx.text = "Look A.R.I to skip";
							tx.gameObject.SetActive(true);
						}
						Invoke("HideSkipMessage", 2.8f);
						isSpeaking = true;
					}
					if(!IsInvoking("StartInitialAudio"))
					{
						Invoke("StartInitialAudio", secondsToWaitBeforeActivation);
					}
				}


			}
			else
			{
				found = false;
				for (int i=0; i<colliders.Length; i++) {
					if (colliders [i] == col) {
						found = true;
						// The first gaze at an unplayed entry plays its clip, blocks further play
						// until UnlockAudioPlay and persists the played flag; a null clip is just
						// marked played.
						if (!played [i]) {
							if (audioToPlay [i] != null) {
								canPlay = false;
								isSpeaking = true;
								played [i] = true;//only play it once
								PlayerPrefs.SetInt (UDIDRoom + "Speech" + i.ToString (), 1);
								SoundCenter.PlayVoice (audioToPlay [i]);
								foreach(Text tx in skipMessage)
								{
									tx.text = "Look A.R.I to skip";
									tx.gameObject.SetActive(true);
								}
								Invoke ("UnlockAudioPlay", audioToPlay [i].length + secondsToWaitAfterActivation);
								Invoke ("HideSkipMessage", 2.8f);
							} else {
								played [i] = true;
							}
							break;
						} else {
							// Hits arrive every frame, so a repeatable entry plays again as soon
							// as UnlockAudioPlay restores canPlay while it is still gazed; it
							// never reaches roomActions.
							if (canRepeat [i]) {
								canPlay = false;
								isSpeaking = true;
								played [i] = true;
								SoundCenter.PlayVoice (audioToPlay [i]);
								foreach(Text tx in skipMessage)
								{
									tx.text = "Look A.R.I to skip";
									tx.gameObject.SetActive(true);
								}
								Invoke ("UnlockAudioPlay", audioToPlay [i].length + secondsToWaitAfterActivation);
								Invoke ("HideSkipMessage", 2.8f);
								break;
							} else {
								//Time to check events
								if (mustPlayAllAudiosBeforeInteraction) {
									if (allAudiosPlayed) {
										roomActions.NotifyTrigger (col);
									}
							
								} else {
									roomActions.NotifyTrigger (col);
								}
							}
						}
					}
				}
				if (!found) {
					roomActions.NotifyTrigger (col);
				}

				// Recomputed after each gaze; an empty played array makes it true.
				allAudiosPlayed = true;
				for (int i=0; i<played.Length; i++) {
					if (!played [i]) {
						allAudiosPlayed = false;
					}
				}
			}
		}
	}

	public void HideSkipMessage()
	{
		foreach(Text tx in skipMessage)
		{
			tx.gameObject.SetActive(false);
		}
	}
	
	public void SetCanPlay(bool ncp)
	{
		canPlay = ncp;
	}
	
	public void Update()
	{
		optionsPicker.CheckHit(this);
	}
	
	public void NotifyTrigger(Collider col)
	{
		if(canPlay)
		{
			AnalyzeTrigger(col);
		}
		if(isSpeaking && (col == skipAudioCollider) && !countdownSkipStarted)
		{
			countdownSkipStarted = true;
			countdown = 3;
			SkipAudioCountdown();
		}
		
	}
	
	public void NotifyTriggerExit()
	{

		// While play is allowed the exit goes to roomActions; otherwise it only cancels a running
		// skip countdown.
		if(canPlay)
		{
			roomActions.NotifyTriggerExit();
		}
		else
		{
			if(isSpeaking && countdownSkipStarted)
			{
				HideSkipMessage();
				CancelInvoke("SkipAudioCountdown");
				countdownSkipStarted = false;
			}
		}

	}

	public void SkipAudioCountdown()
	{
		if(countdown == 0)
		{
			SoundCenter.StopVoice();//skip audio
			HideSkipMessage();
			// Only the pending end-of-speech calls are cancelled, and the initial speech is marked
			// complete and persisted as if it had finished.
			CancelInvoke("InitialAudioFinished");
			CancelInvoke("UnlockAudioPlay");
			if(!initialSpeechCompleted)
			{
				initialSpeechCompleted = true;
				PlayerPrefs.SetInt(UDIDRoom + "initialSpeech", 1);
			}
			UnlockAudioPlay();
			
		}
		else
		{
			foreach(Text tx in skipMessage)
			{
				tx.gameObject.SetActive(true);
				tx.text = "Skipping in : " + countdown.ToString();
			}

			// Shows 3, 2, 1 one second apart; the skip happens on the fourth call, about 3 s in.
			countdown--;
			Invoke("SkipAudioCountdown", 1f);
		}
	}

	private void WarningMessages()
	{
		int rnd = Mathf.FloorToInt(Random.value * warningMessages.Length);
		rnd = Mathf.Min(warningMessages.Length - 1, rnd);
		SoundCenter.PlayVoice(warningMessages[rnd]);
		Invoke("WarningMessages", minRndSecondsBetweenWarnings.x + Random.value * minRndSecondsBetweenWarnings.y);
	}

}
