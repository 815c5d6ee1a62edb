/// <summary>
/// Enemy kinds, which INotifyDeath reports when an enemy dies.
/// </summary>
public enum Type_Enemy
{
    orbe1, orbe2, diamond
}
