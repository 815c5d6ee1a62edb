/// <summary>
/// Camera axis choice, limited to x or y.
/// </summary>
public enum Type_CameraAxis
{
    x, y
}
