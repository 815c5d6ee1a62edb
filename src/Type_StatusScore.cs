/// <summary>
/// Score state: idle, cooling up or cooling down.
/// </summary>
public enum Type_StatusScore
{
    idle,
    coolingUp,
    coolingDown
}
