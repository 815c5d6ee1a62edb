/// <summary>
/// Player weapons, used to set a stage's allowed main and secondary weapons.
/// </summary>
public enum Type_PlayerWeapon
{
    plasma,
    laser,
    multiMissileHomming,
    missileHomming
}
