/*
 * Prepares a room in two stages: ResetStatusBeforeShowingRoom resets one action list and
 * re-enables movement colliders, then Execute starts the room's audio interaction and resets the
 * second list.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetRoomReady : MonoBehaviour {


	public StepByStepAudioInteraction audioInteraction;
	public PC_ActionOption[] actionsToResetBeforeMovement;
	public PC_ActionOption[] actionsToResetAfterMovement;
	public Collider[] collidersToEnable;

	public void Execute()
	{
		audioInteraction.Init();

		foreach(PC_ActionOption pcao in actionsToResetAfterMovement)
		{
			pcao.Reset();
		}

	}
	
	public void ResetStatusBeforeShowingRoom()
	{
		foreach(PC_ActionOption pcao in actionsToResetBeforeMovement)
		{
			pcao.Reset();
		}
		//Enable all movement collider
		foreach(Collider col in collidersToEnable)
		{
			col.enabled = true;
		}
	}
}
