/// <summary>
/// Six movement directions: forward, back, left, right, up and down.
/// </summary>
public enum TypeDirection
{
    forward, back, left, right, up, down
}
