/// <summary>
/// State of a mark: idle, found or lost.
/// </summary>
public enum Type_Mark
{
    idle, found, lost
}
