/// <summary>
/// Anchor point: center or one of the four edges.
/// </summary>
public enum Type_Anchor
{
    center, left, right, up, down
}
