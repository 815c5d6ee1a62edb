/*
 * Base for spaceship behaviours: subclasses override Init and ExecuteStep, and a behaviour
 * forwards both to its synched_behaviours so they follow its own timing.
 */
using UnityEngine;

public class PC_spaceship_behaviour : MonoBehaviour 
{
    public virtual void Init(){}
    public virtual void ExecuteStep(float accumulated_time){}
    public bool synch_with_other_behaviour;
    public PC_spaceship_behaviour[] synched_behaviours;

    public void SynchInit()
    {
        foreach(PC_spaceship_behaviour a in synched_behaviours) a.Init();
    }

    public void SynchBehaviours(float accumulated_time)
    {
        foreach(PC_spaceship_behaviour a in synched_behaviours) a.ExecuteStep(accumulated_time);
    }
}
