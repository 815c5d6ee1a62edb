/*
 * Passes each collider entering its trigger to the listener set via NotifyMe; with none set,
 * entries are ignored.
 */
using UnityEngine;

public class TriggerDetection : MonoBehaviour 
{
    I_TriggerNotification notifyMe;

    public void NotifyMe( I_TriggerNotification ntfMe )
    {
        notifyMe = ntfMe;
    }

    void OnTriggerEnter( Collider col )
    {
        if( notifyMe != null )
        {
            notifyMe.NotifyTrigger( col );
        }
    }   
}
