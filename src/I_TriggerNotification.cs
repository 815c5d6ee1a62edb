using UnityEngine;

/// <summary>
/// Reports a trigger entry with its collider, and a trigger exit without one.
/// </summary>
public interface I_TriggerNotification
{
    void NotifyTrigger(Collider col);

    void NotifyTriggerExit();
}
