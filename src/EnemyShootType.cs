/// <summary>
/// The two ways an enemy shoots: machine gun or bomber.
/// </summary>
public enum EnemyShootType
{
    machinegun,
    bomber
}
