/// <summary>
/// Nine screen anchor points in bottom, center and top rows.
/// </summary>
public enum Type_PositionOfScreen
{
    bottom_Left, bottom_Middle, bottom_Right,
    center, center_Left, center_Right,
    top_Left, top_Middle, top_Right
}
