/*
 * Base enemy that exposes its inspector-set score status; both repositioning methods do nothing
 * unless a subclass overrides them.
 */
using UnityEngine;

public class PC_Enemy : MonoBehaviour 
{
    [Header("Score status for this enemy")]
    public Type_StatusScore status;

    public Type_StatusScore GetStatus() { return status; }

    public virtual void RandomPosition() { }
    public virtual void RandomPositionOnlyY() { }
}
