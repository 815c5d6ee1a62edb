/*
 * Stores a Type_Weapon set on the component and returns it unchanged.
 */
using UnityEngine;

public class WeaponStats : MonoBehaviour
{
    public Type_Weapon type;
    
	public Type_Weapon GetTypeWeapon()
    {
        return type;
    }
}
