/// <summary>
/// How completion is awaited: by countdown, automatically, or by notification.
/// </summary>
public enum Type_WaitToComplete
{
    countdown,
    auto,
    notification
}
