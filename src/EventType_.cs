/// <summary>
/// Events raised when a move or a scale has finished.
/// </summary>
public enum EventType_
{
    move_finished, scale_finished
}
