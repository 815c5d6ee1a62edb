/*
 * A base action component with empty virtual hooks. It stores one listener, set through NotifyMe,
 * in notifyActionEnd.
 */
using UnityEngine;

public class PC_Action : MonoBehaviour, I_NotifyActionEvent {
	
	public I_NotifyActionEvent notifyActionEnd;
	
	
	void Awake () {
		
	}
	
	public void NotifyMe( I_NotifyActionEvent ntfMe)
	{
		notifyActionEnd = ntfMe;
	}
	
	public virtual void Execute ()
	{
		
	}
	
	public virtual void ActionFinished ()
	{
		
	}
}
