/// <summary>
/// Receives an EventType_ together with any number of extra arguments.
/// </summary>
public interface I_EventListener
{
    void EventRaised(EventType_ eventType, params object[] param);
}
