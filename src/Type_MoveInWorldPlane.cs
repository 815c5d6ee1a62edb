/// <summary>
/// Selects movement in a plane or in the world.
/// </summary>
public enum Type_MoveInWorldPlane
{
    m_Plane, m_World
}
