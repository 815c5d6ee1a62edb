/*
 * Result codes for claiming a milestone reward: Success is 0 and codes 1 to 6 are failures.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Codes 0 to 4 match QuestAcceptStatus; only 5 and 6 differ, and they name failures specific
    /// to milestones.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        // Claim succeeded.
        Success = 0,
        // One of the input parameters was invalid.
        BadInput = 1,
        // An internal error occurred.
        InternalError = 2,
        // The player is not authorized to claim milestones.
        NotAuthorized = 3,
        // Operation timed out because player was not available to complete
        // the action.
        Timeout = 4,
        // The milestone was already claimed.
        MilestoneAlreadyClaimed = 5,
        // The milestone is not in its COMPLETE state, or rewards for this
        // milestone are no longer available.
        MilestoneClaimFailed = 6
    }
}
