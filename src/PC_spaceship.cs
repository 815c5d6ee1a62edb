/*
 * Holds two behaviour arrays, a time value and an action flag, with no logic.
 */
using UnityEngine;

public class PC_spaceship : MonoBehaviour 
{
    public PC_spaceship_behaviour[] pasive_behaviours;
    public PC_spaceship_behaviour[] active_behaviours;
    public float accumulated_time;
    public bool perform_action;
}
