/*
 * Runs a timed tutorial: a voiced speech, target practice, an order to aim at the droid, the MAC
 * droid's entrance and shot, the shield demonstration, then a fade and a scene load. Each stage
 * schedules the next with Invoke, usually after its voice clip's length plus secondsToAction, and
 * records the current speech in status. While a speech is skippable, entering the skip collider
 * starts a countdown that NotifyTriggerExit cancels. If the countdown reaches zero, it cancels
 * every pending Invoke and calls the stage that speech would have led to. The targets stage ends
 * by polling, and the aiming stage ends only when MarkedWithPointer runs.
 */
using UnityEngine;

public class ARITutorialScript : MonoBehaviour,I_TriggerNotification,I_AimMarkedEvent {

	public OptionsPickerController optionsPicker;
	public UnityEngine.UI.Text[] skipMessage;
	public Collider skipAudioCollider;

	public string tutorialLevel;
	public string stageToLoadOnFinished;

	public float secondsToStart;
	public AudioClip speechToTargets;
	public float secondsToAction;
	public AudioClip targetsAppearingSound;
	public GameObject[] targets;
	public float secondsBetweenTargetChecks;

	public AudioClip shootMeDown;
	public Collider droidCollider;
	public float secondsBetweenShootMeDownMessages;

	
	public AudioClip speechAfterTargets;


	public AudioClip speechMACIntroduction;
	public TranslateOrbeCurved macMovement;
	public TweenSize macTweenSize;
	public RotateOrbe macRotation;
	public LookTo macLookToTarget;
	public Transform placeToShootTo;

	public Transform destiny;
	public Transform anchor;

	public AudioClip speechAfterMACIntroduction;


	public AudioClip speechShieldIntroduction;
	public Collider playerCollider;
	
	public AudioClip speechAfterShieldEvent;

	public AudioSource MACSound;


	public PlayerAimMark aimMarker;
	public ColorTween toColor;

	public OrbeType2SubControlTutorial macControl;


	/// <summary>
	/// Recomputed on every poll in CheckTargetsDestroyed; true only when no entry of targets
	/// remains.
	/// </summary>
	private bool completed;


	/// <summary>
	/// SkipAudioCountdown maps each value to the method that this speech's pending Invoke would
	/// have called.
	/// </summary>
	enum Type_TutorialStatus{firstSpeach,speechAfterTargets,speechMACIntroduction,speechAfterMACIntroduction,speechShieldIntroduction,speechAfterShieldEvent};

	Type_TutorialStatus status;

	/// <summary>
	/// canSkip is true only while a speech may be skipped; countdownSkipStarted stops a second
	/// trigger from starting a parallel countdown.
	/// </summary>
	bool canSkip;
	bool countdownSkipStarted;
	int countdown = 3;

	// Use this for initialization
	void Start () {
	
		// The whole tutorial starts from this single delayed call; every later stage is chained by
		// Invoke from the one before.
		Invoke("StartFirstSpeach",secondsToStart);

	}


	void StartFirstSpeach()
	{
		canSkip = true;
		status = Type_TutorialStatus.firstSpeach;
		SoundCenter.PlayVoice(speechToTargets);
		// Adding the clip length makes the targets appear secondsToAction seconds after the speech
		// ends; a skip replaces this call.
		Invoke ("TargetsEvent",secondsToAction+speechToTargets.length);
	}



	void TargetsEvent()
	{
		// Must run before canSkip is cleared, because NotifyTriggerExit only hides the message and
		// stops the countdown while canSkip is still true.
		NotifyTriggerExit();//the first speech is over: no skip until A.R.I speaks again
		canSkip = false;
		SoundCenter.StopVoiceIcon();
		foreach(GameObject go in targets)
		{
			go.SetActive(true);
		}
		SoundCenter.PlayExplossion(targetsAppearingSound);

		Invoke ("CheckTargetsDestroyed",secondsBetweenTargetChecks);
	}



	/// <summary>
	/// Destroyed Unity objects compare equal to null, so the stage finishes once every target is
	/// destroyed, and at the first poll if the array is empty.
	/// </summary>
	void CheckTargetsDestroyed()
	{
		completed = true;
		for(int i=0;i<targets.Length;i++)
		{
			if(targets[i] != null)
			{
				completed = false;
			}

		}
		if(completed)
		{
			TryToShootMeDown();
		}else
		{
			Invoke ("CheckTargetsDestroyed",secondsBetweenTargetChecks);
		}
	}


	/// <summary>
	/// Repeats every secondsBetweenShootMeDownMessages plus 2 seconds, e.g. 5 + 2 = 7; the loop
	/// stops only when MarkedWithPointer cancels all pending invokes.
	/// </summary>
	void TryToShootMeDown()
	{
		SoundCenter.PlayVoice(shootMeDown);
		SoundCenter.StopVoiceIcon();
		Invoke("AllowMarkUp"
		       ,2.0f);

		Invoke ("TryToShootMeDown",secondsBetweenShootMeDownMessages+2.0f);
	}


	void AllowMarkUp()
	{
		aimMarker.enabled = true;
		// Registers this object, an I_AimMarkedEvent, with the marker for the droid collider.
		aimMarker.NotifyMe(this,droidCollider);
	}

	void TargetsEventCompleted()
	{
		status = Type_TutorialStatus.speechAfterTargets;
		canSkip = true;
		SoundCenter.PlayVoice(speechAfterTargets);
		
		Invoke ("MACAppears",secondsToAction+speechAfterTargets.length);
	}


	void MACAppears()
	{
		SoundCenter.StopVoiceIcon();
		MACSound.Play();
		
		macTweenSize.Execute(Vector3.one*2.0f);














		macMovement.Set(anchor.position,destiny.position,0.10f);


		// A fixed 12-second wait for the entrance, not tied to any clip length.
		Invoke ("ToMACEvent",12.0f);
	}


	void ToMACEvent()
	{
		status = Type_TutorialStatus.speechMACIntroduction;
		SoundCenter.PlayVoice(speechMACIntroduction);
		Invoke("MACAttacksEvent",speechMACIntroduction.length);
	}


	void MACAttacksEvent()
	{
		SoundCenter.StopVoiceIcon();
		macLookToTarget.enabled = false;
		// The look-at component is turned off first; the new rotation points from the MAC's
		// position toward placeToShootTo.
		macRotation.Set(Quaternion.LookRotation(placeToShootTo.position-macRotation.transform.position),2.0f);
		Invoke("MACStartShoot",4.0f);
	}



	void MACStartShoot()
	{
		

		macControl.Shoot();

		Invoke("MACLooksToPlayer",6.0f);


	}


	
	void MACLooksToPlayer()
	{
		status = Type_TutorialStatus.speechAfterMACIntroduction;
		SoundCenter.PlayVoice(speechAfterMACIntroduction);
		Invoke("ToShieldEvent",speechAfterMACIntroduction.length+secondsToAction);
		
		// LookRotation of the negated position turns the MAC toward the world origin.
		macRotation.Set(Quaternion.LookRotation(-macRotation.transform.position),2.0f);
	}

	
	void ToShieldEvent()
	{
		status = Type_TutorialStatus.speechShieldIntroduction;
		SoundCenter.PlayVoice(speechShieldIntroduction);
		Invoke("ShieldEvent",speechShieldIntroduction.length+secondsToAction);
		
		macRotation.Set(Quaternion.LookRotation(-macRotation.transform.position),2.0f);
	}




	void ShieldEvent()
	{
		SoundCenter.StopVoiceIcon();
		playerCollider.enabled = true;

		// Retargets the MAC at the player's collider, which was enabled just before, for the
		// shield demonstration.
		macControl.target = playerCollider.transform;
		macControl.Shoot();

		Invoke("ShieldAppearingCompleted",10.0f);

	}


	void ShieldAppearingCompleted()

	{
		status = Type_TutorialStatus.speechAfterShieldEvent;
		
		SoundCenter.PlayVoice(speechAfterShieldEvent);
		
		Invoke("ToBasicTraining",speechAfterShieldEvent.length);
	}
	

	void ToBasicTraining()
	{
		SoundCenter.StopVoiceIcon();

		toColor.gameObject.SetActive(true);

		toColor.Set(new Color(1,1,1,1),2.0f);

		// Loads 0.2 seconds after the 2-second fade to white started.
		Invoke("LoadBasicTraining",2.2f);
		
	}

	void LoadBasicTraining()
	{
		//Almacenar el progreso

		//Pasamos a la siguiente etapa
		PlayerPrefs.SetInt("TutorialPlayed"+tutorialLevel,1);

		// The key TutorialPlayed plus tutorialLevel is set to 1 just before the scene named by
		// stageToLoadOnFinished loads.
		Application.LoadLevel(stageToLoadOnFinished);
	}

	public void MarkedWithPointer()
	{
		aimMarker.enabled = false;
		// Cancelling every pending Invoke ends the repeating TryToShootMeDown and AllowMarkUp
		// chain before the next speech starts.
		CancelInvoke();
		TargetsEventCompleted();
	}

	public void Update()
	{
		// Each frame the options picker checks hits against this object, which implements
		// I_TriggerNotification.
		optionsPicker.CheckHit(this);
	}

	public void NotifyTrigger(Collider col)
	{
		// Starts only during a skippable speech, for the skip collider, and when no countdown
		// runs; countdown restarts from 3 each time.
		if(canSkip && col == skipAudioCollider && ! countdownSkipStarted)
		{
			countdownSkipStarted = true;
			countdown = 3;
			SkipAudioCountdown();
		}
	}

	public void NotifyTriggerExit()
	{
		// Cancels only the pending countdown step, so the stage timers keep running.
		if(canSkip && countdownSkipStarted)
		{
			HideSkipMessage();
			CancelInvoke("SkipAudioCountdown");
			countdownSkipStarted=false;
		}
	}

	/// <summary>
	/// Trace: the first call shows 3 and leaves 2, the next calls one second apart show 2 and 1,
	/// and the fourth call, 3 seconds after entering, finds 0 and skips.
	/// </summary>
	public void SkipAudioCountdown()
	{

		if(countdown == 0)
		{
			SoundCenter.StopVoice();
			HideSkipMessage();
			// Clears the pending stage timer as well, since the case below calls that stage
			// directly and it would otherwise run twice.
			CancelInvoke();
			switch(status)
			{
			case Type_TutorialStatus.firstSpeach:
				TargetsEvent();
				return;
			case Type_TutorialStatus.speechAfterTargets:
				MACAppears();
				return;
			case Type_TutorialStatus.speechMACIntroduction:
				MACAttacksEvent();
				return;
			case Type_TutorialStatus.speechAfterMACIntroduction:
				ToShieldEvent();
				return;
			case Type_TutorialStatus.speechShieldIntroduction:
				ShieldEvent();
				return;
			case Type_TutorialStatus.speechAfterShieldEvent:
				ToBasicTraining();
				return;

			}
		}
		foreach(UnityEngine.UI.Text text in skipMessage)
		{
			text.gameObject.SetActive(true);
			text.text = "Skipping in : "+countdown.ToString();

		}
		countdown--;
		Invoke("SkipAudioCountdown",1.0f);
	}

	public void HideSkipMessage()
	{
		foreach(UnityEngine.UI.Text text in skipMessage)
		{
			text.gameObject.SetActive(false);
		}
	}
}
