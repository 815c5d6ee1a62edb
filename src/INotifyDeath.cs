/*
 * Callback that tells a listener which transform died and its enemy type.
 */
using UnityEngine;

public interface INotifyDeath
{
    void NotifyDeath(Transform tf, Type_Enemy typeEnemy);
}
