/// <summary>
/// The axes a random move may use, or None.
/// </summary>
public enum RandomMoveCoordinates
{
    None, XY, XZ, YZ, XYZ
}
