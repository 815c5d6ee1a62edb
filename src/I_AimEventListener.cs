/*
 * Receives lock-on start, end and completion, the last with the locked enemies.
 */
using UnityEngine;

public interface I_AimEventListener
{
    void OnLockOnStarted();

    void OnLockOnEnded();

    void OnLockOnCompleted(GameObject[] enemy);
}
