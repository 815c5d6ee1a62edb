/*
 * Result codes for accepting a quest: 0 is success and each positive code names a failure.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Explicit numbers keep each code fixed, so reordering the members does not change any value.
    /// </summary>
    public enum QuestAcceptStatus
    {
        // Quest acceptance succeeded.
        Success = 0,
        // Quest ID was empty or invalid, or quest not in fetched quest list.
        BadInput = 1,
        // An internal error occurred.
        InternalError = 2,
        // The player is not authorized to accept quests.
        NotAuthorized = 3,
        // Code execution timed out because player was not available to complete
        // the action.
        Timeout = 4,
        // Quest was no longer available for acceptance.
        QuestNoLongerAvailable = 5,
        // Quest is not in the 'upcoming' state, so it cannot be accepted.
        QuestNotStarted = 6
    }
}
