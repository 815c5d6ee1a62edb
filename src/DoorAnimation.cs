/*
 * Slides a pair of doors along local X: opening moves the left door to -3 and the right door to
 * +3, and closing returns both to the local origin. Each call records the current positions, sets
 * the target and enables the component. Update then eases between them over one second with the
 * shared static curve, snaps to the target and disables itself. The auto-close variants schedule
 * Close six seconds later.
 */
using UnityEngine;


public class DoorAnimation : MonoBehaviour {


	public Transform leftDoor;
	public Transform rightDoor;

	public AudioClip doorAudio;

	static float secondsToAutoClose = 6.0f;

	static Vector3 doorOpenLocalMovement = new Vector3(3.0f,0,0);


	float accumulatedTime;
	
	public static AnimationCurve animationcv;


	bool closing;
	//Cuando estŽn ambas puertas abiertas la comparten...
	bool firstDoorInTheWay;
	Vector3 originPositionL;
	Vector3 originPositionR;
	Vector3 destinyPosition;
	static float timeMultiplier = 1.0f;


	// Use this for initialization
	public void Awake () 
	{
		// Stays disabled so Update runs only during a movement started by Open or Close.
		this.enabled =false;

	}

	public void Open()
	{
		SoundCenter.PlayAlert(doorAudio);
		firstDoorInTheWay = true;
		closing = false;
		accumulatedTime = 0.0f;
		destinyPosition = doorOpenLocalMovement;
		originPositionL = leftDoor.localPosition;
		originPositionR = rightDoor.localPosition;

		this.enabled = true;
	}

	public void OpenAsSecondDoor()
	{
		SoundCenter.PlayAlert(doorAudio);
		firstDoorInTheWay = false;
		closing = false;
		accumulatedTime = 0.0f;
		destinyPosition = doorOpenLocalMovement;
		originPositionL = leftDoor.localPosition;
		originPositionR = rightDoor.localPosition;
		
		this.enabled = true;
	}


	public void OpenAutoClose()
	{
		Open();
		Invoke("Close",secondsToAutoClose);
	}

	public void OpenAutoCloseAsSecondDoor()
	{
		OpenAsSecondDoor();
		Invoke("Close",secondsToAutoClose);
	}

	public void Close()
	{
		SoundCenter.PlayAlert(doorAudio);
		closing = true;
		accumulatedTime = 0.0f;
		// Starting from the current positions lets a close begin smoothly even in the middle of an
		// opening.
		originPositionL = leftDoor.localPosition;
		originPositionR = rightDoor.localPosition;
		destinyPosition = Vector3.zero;
		this.enabled = true;
	}


	public void Update()
	{
		// A timeMultiplier of 1 makes each movement take one second of scaled time.
		accumulatedTime+= Time.deltaTime*timeMultiplier;

		if(accumulatedTime >= 1.0f)
		{
			leftDoor.localPosition = -destinyPosition;
			rightDoor.localPosition = destinyPosition;
			this.enabled = false;

		}else
		{
			// animationcv must already be set by DoorStaticDataLoader before any door moves.
			leftDoor.localPosition = Vector3.Lerp(originPositionL,-destinyPosition,animationcv.Evaluate(accumulatedTime));
			rightDoor.localPosition = Vector3.Lerp(originPositionR,destinyPosition,animationcv.Evaluate(accumulatedTime));
		}

	}



}
