/*
 * Holds an enemy's LifeControl reference and its collision damage, defaulting to 100.
 */
using UnityEngine;

public class EnemyDataProvider : MonoBehaviour
{
    public LifeControl lifeControl;
    public float damage_by_collission = 100;
}
