/*
 * Adds empty virtual trigger-enter, trigger-exit and reset hooks to the base action.
 */
using UnityEngine;

public class PC_ActionOption : PC_Action, I_TriggerNotification {

	public virtual void NotifyTrigger( Collider col)
	{
		
	}
	
	public virtual void NotifyTriggerExit()
	{
		
	}
	
	public virtual void Reset()
	{
		
	}
	
}
