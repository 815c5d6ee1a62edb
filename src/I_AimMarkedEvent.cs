/// <summary>
/// Called when an object is marked with the pointer.
/// </summary>
public interface I_AimMarkedEvent
{
    void MarkedWithPointer();
}
