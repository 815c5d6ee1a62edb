/*
 * Turns gazing at colliders into menu selections. NotifyTrigger finds the collider in the parallel
 * per-collider arrays, or otherwise reads a MenuOptionData on it. It then copies that option's
 * texts, sounds, actions and unlock settings into the col fields; locked array entries only show
 * their message. WaitToStartSelection moves ARI and either completes at once or counts down, and
 * looking away first cancels through NotifyTriggerExit. SelectionCompleted spends credits when
 * unlocking, runs the completion action and may re-enable selection after a delay.
 */
using UnityEngine;

[System.Serializable]
public class Type_WaitToComplete
{
	public bool[] withOptions;//True = App, False = Unity
}

public class RoomInteraction : PC_ActionOption {
	
	public GameMessagesController messageController;
	public ARIMovementController ariController;
	//Hold
	public Collider[] colliders;
	public bool[] notUseCountDown;
	//locked
	public bool[] locked;
	public bool[] unlockWithCredits;
	public int[] unlockCreditsRequired;
	public string[] unlockingSTR;

	public float secondsToMatchCollider;
	//movement
	public Transform[] ariPositionPerCollider;
	//rotate table
	public bool[] allowNewSelection;
	public float[] secondsToAllowNewSelection;
	//Sounds
	public AudioClip[] soundOnOver;
	public AudioClip[] soundOnSelect;
	//Speech
	public AudioClip[] voiceOnSelect;
	public AudioClip[] soundOnUnselect;

	public AudioClip soundOnUnlock;
	//CountDown
	public Type_WaitToComplete[] countdownToComplete;
	public AudioClip countDownBeep;
	public AudioClip countDownCompletedBeep;
	//Action on completion
	public PC_Action[] actionOnSelect;
	public PC_Action[] actionOnUnselect;
	public PC_Action[] actionOnCompletion;
	public PC_Action[] actionOnUnlock;
	//GUI
	public string[] mainText;
	public string[] secondaryText;
	public string[] lockedMessage;

	private float accumulatedTime;
	private float timeMultiplier;
	private bool performingAction;
	private bool selectionCompleted;
	private Collider lastCollider;
	private int countDown;
	private bool found;
	private Vector3 colAriPositionPerCollider;
	private string colMainText;
	private string colSecondaryText;
	private string colLockedMessage;
	private AudioClip colSoundOnOver;
	private AudioClip colSoundOnUnselect;
	private PC_Action colActionOnUnselect;
	private PC_Action colActionOnCompletion;
	private PC_Action colActionOnUnlock;
	private bool colAllowNewSelection;
	private float colSecondsToAllowNewSelection;

	private bool colUnlockWithCredits;
	private int colUnlockCreditsRequired;
	private string colUnlockingSTR;

	private bool unlockingContent;
	private string txtCreditsRequired = "Credits required: ";
	private string txtCreditsNotEnough = "Not enough credits";
	private string txtCreditsCanUnlock = "Unlock in: ";


	public void Unlock()
	{
		enabled = true;
	}

	public void Lock()
	{
		enabled = false;
	}

	public override void NotifyTrigger (Collider col)
	{
		// Because the picker reports every frame, comparing with lastCollider stops the same hit
		// from being processed again; NotifyTriggerExit resets it to null.
		if(!performingAction && !selectionCompleted && lastCollider != col)
		{
			lastCollider = col;
			found = false;
			// Every array indexed here must be at least as long as colliders. The loop does not
			// break, so a collider listed twice is handled once for each match.
			for(int i=0; i<colliders.Length; i++)
			{
				if(col == colliders[i])
				{
					found = true;
					if(locked[i])
					{
						messageController.ClearBig();
						messageController.ShowBig1Text(mainText[i]);
						messageController.ShowBig2Text(lockedMessage[i]);
					}
					else
					{

						// With no transform set, colAriPositionPerCollider keeps the previous
						// option's position.
						if(ariPositionPerCollider[i] != null)
						{
							colAriPositionPerCollider = ariPositionPerCollider[i].position;
						}
						colMainText = mainText[i];
						colSecondaryText = secondaryText[i];
						colLockedMessage = lockedMessage[i];
						colSoundOnOver = soundOnOver[i];
						colSoundOnUnselect = soundOnUnselect[i];
						colActionOnUnselect = actionOnUnselect[i];
						colActionOnCompletion = actionOnCompletion[i];
						colActionOnUnlock = actionOnUnlock[i];
						colAllowNewSelection = allowNewSelection[i];
						if(colAllowNewSelection)
						{
							colSecondsToAllowNewSelection = secondsToAllowNewSelection[i];
						}
						colUnlockWithCredits = unlockWithCredits[i];
						if(colUnlockWithCredits)
						{
							colUnlockCreditsRequired = unlockCreditsRequired[i];
							colUnlockingSTR = unlockingSTR[i];
						}

						// An empty notUseCountDown array means every listed collider uses the
						// countdown.
						if(notUseCountDown.Length == 0)
						{
							WaitToStartSelection(col, false);
						}
						else
						{
							WaitToStartSelection(col, notUseCountDown[i]);
						}
					}

				}
			}

			// Colliders not in the arrays can carry their own settings in a MenuOptionData;
			// without one, only lastCollider changes.
			if(!found)
			{
				MenuOptionData mod = col.GetComponent<MenuOptionData>();
				if(mod != null)
				{
					if(mod.tfAriPositionPerCollider != null)
					{
						colAriPositionPerCollider = mod.tfAriPositionPerCollider.position;
					}
					colMainText = mod.mainText;
					colSecondaryText = mod.secondaryText;
					colLockedMessage = mod.lockedMessage;
					colSoundOnOver = mod.soundOnOver;
					colSoundOnUnselect = mod.soundOnUnselect;
					colActionOnUnselect = mod.actionOnUnselect;
					colActionOnCompletion = mod.actionOnCompletion;
					colActionOnUnlock = mod.actionOnUnlock;
					colAllowNewSelection = mod.allowNewSelection;
					if(colAllowNewSelection)
					{
						colSecondsToAllowNewSelection = mod.secondsToAllowNewSelection;
					}
					colUnlockWithCredits = mod.unlockWithCredits;
					if(colUnlockWithCredits)
					{
						colUnlockCreditsRequired = mod.unlockCreditsRequired;
						colUnlockingSTR = mod.unlockingSTR;
					}
					WaitToStartSelection(col, mod.notUseCountDown);

				}

			}

		}
	}

	private void WaitToStartSelection(Collider col, bool notUseCountDown)
	{
		messageController.ShowBig1Text(colMainText);
		unlockingContent = false;
		if(colUnlockWithCredits)
		{
			// A stored 1 under colUnlockingSTR marks the content as already unlocked and skips the
			// credit check.
			if(PlayerPrefs.GetInt(colUnlockingSTR, 0) != 1)
			{
				// Example: with 100 credits stored and 150 required, the requirement is shown and
				// the method returns before performingAction is set, so no selection starts. With
				// 200 credits the countdown reads "Unlock in: 3" and the purchase happens on
				// completion.
				if(PlayerPrefs.GetInt(GameStats.creditsSTR, 0) < colUnlockCreditsRequired)
				{
					messageController.ShowBig1Text(colMainText);
					colSecondaryText = txtCreditsRequired;
					messageController.ShowCredits(colUnlockCreditsRequired);

					return ;
				}
				else
				{
					messageController.ShowBig1Text(colMainText);
					colSecondaryText = txtCreditsCanUnlock;
					messageController.ShowCredits(colUnlockCreditsRequired);
					unlockingContent = true;
				}
			}
		
		}

		performingAction = true;
		lastCollider = col;
		if(ariController != null)
		{
			// Moves ARI with lookToPlayer set and no intermediate anchor.
			ariController.SetDestiny(colAriPositionPerCollider, true, false);
		}

		if(notUseCountDown)
		{
			SelectionCompleted();
		}
		else
		{
			// Shows 3, 2, 1 one second apart with a beep each; SelectionCompleted runs one second
			// after reaching 0, about 4 s in total.
			countDown = 3;
			CountDown();
		}

	}

	private void CountDown()
	{

		if(countDown == 0)
		{
			Invoke("SelectionCompleted", 1f);

		}
		else
		{
			if(countDownBeep != null)
			{
				SoundCenter.PlayExplossion(countDownBeep);
			}
			messageController.ShowBig2Text(colSecondaryText + countDown.ToString());
			countDown--;
			Invoke("CountDown", 1f);
		}

	}


	public override void NotifyTriggerExit ()
	{
		lastCollider = null;
		if(!selectionCompleted)
		{
			messageController.ClearBig();
			// Cancelling stops a running countdown; the unselect sound and action fire only if a
			// selection had actually begun.
			CancelInvoke();

			if(performingAction && colSoundOnUnselect != null)
			{
				SoundCenter.PlayShoot(colSoundOnUnselect);
			}
			if(performingAction && colActionOnUnselect != null)
			{
				colActionOnUnselect.Execute();
			}
			performingAction = false;
		}
	}
	
	private void SelectionCompleted()
	{
		if(unlockingContent)
		{
			SoundCenter.PlayOneShoot(soundOnUnlock);
			UnlockContent.Unlock(colUnlockingSTR, 1);
			// Subtracts the cost from the stored credits; for example, 200 - 150 leaves 50.
			PlayerPrefs.SetInt(GameStats.creditsSTR, PlayerPrefs.GetInt(GameStats.creditsSTR, 0) - colUnlockCreditsRequired);
			if(colActionOnUnlock != null)
			{
				colActionOnUnlock.Execute();
			}
			
			// After an unlock, AllowNewSelection is scheduled whatever the option's own setting.
			colAllowNewSelection = true;
		}
		
		if(countDownCompletedBeep != null)
		{
			SoundCenter.PlayExplossion(countDownCompletedBeep);
		}
		messageController.ClearBig();
		// Until AllowNewSelection or Reset clears this, NotifyTrigger ignores hits and
		// NotifyTriggerExit neither clears messages nor cancels.
		selectionCompleted = true;
		if(colActionOnCompletion != null)
		{
			colActionOnCompletion.Execute();

		
		}
		if(colAllowNewSelection)
		{
			Invoke("AllowNewSelection", colSecondsToAllowNewSelection);
		}
	}

	private void AllowNewSelection()
	{
		performingAction = false;
		selectionCompleted = false;
	}

	/// <summary>
	/// Clears the busy flags at once but leaves any pending AllowNewSelection or countdown
	/// scheduled.
	/// </summary>
	public override void Reset ()
	{
		AllowNewSelection();
	}
}
