/// <summary>
/// Whether movement is applied in local or world space.
/// </summary>
public enum TypeMovement
{
    local, world
}
