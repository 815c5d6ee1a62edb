/// <summary>
/// Scope of an area change: global, or distance-based in global or local terms.
/// </summary>
public enum TypeAreaChange
{
    global, distance_global, distance_local
}
