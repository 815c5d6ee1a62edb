/// <summary>
/// Called when an action has finished.
/// </summary>
public interface I_NotifyActionEvent
{
    void ActionFinished();
}
