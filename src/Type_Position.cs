/// <summary>
/// Layout position: bottom, center, left, right or top.
/// </summary>
public enum Type_Position
{
    bottom, center, left, right, top
}
