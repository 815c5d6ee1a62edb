/// <summary>
/// Notified when a movement finishes or an object goes out of bounds.
/// </summary>
public interface I_NotifyEvent
{
    void MovementFinished();

    void OutOfBounds();
}
