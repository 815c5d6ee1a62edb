/// <summary>
/// Projectile kinds: ball or bullet.
/// </summary>
public enum Type_Weapon
{
    ball,
    bullet
}
