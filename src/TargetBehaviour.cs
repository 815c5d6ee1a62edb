/*
 * Starts with random life from 0 to 10, registers itself with damageTrigger, and destroys its
 * GameObject when damage brings life to zero or below.
 */
using UnityEngine;
using System;

public class TargetBehaviour : MonoBehaviour, I_Damage
{
    public float life;
    public DamageNotifier damageTrigger;

    // Use this for initialization
    void Awake()
    {
        life = UnityEngine.Random.value * 10;
        damageTrigger.NotifyMe(this);
    }

    public void SetDamage(float damage)
    {
        life -= damage;
        if (life <= 0)
        {
            Destroy(gameObject);
        }
    }
}
