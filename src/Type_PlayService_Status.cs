/// <summary>
/// Current Play Games operation, or Idle when none is running.
/// </summary>
public enum Type_PlayService_Status
{
    Idle,
    LoggingIn,
    UnlockingAchievement,
    SendingDataLeaderBoard,
    ShowingLeaderBoard
}
