/// <summary>
/// Applies a damage amount to the implementing object.
/// </summary>
public interface I_Damage
{
    void SetDamage(float damage);
}
