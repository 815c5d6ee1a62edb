/// <summary>
/// Selects one of the three coordinate axes.
/// </summary>
public enum TypeAxis
{
    x, y, z
}
