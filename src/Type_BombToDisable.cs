/// <summary>
/// Kinds of bomb to disable; basic is the only kind.
/// </summary>
public enum Type_BombToDisable
{
    basic
}
