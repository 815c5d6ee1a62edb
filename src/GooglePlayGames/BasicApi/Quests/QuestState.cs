/*
 * Lifecycle of a quest, from upcoming through open and accepted to one of three final states.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Numbering starts at 1, so zero is no state; the final states Completed, Expired and Failed
    /// hold 4, 5 and 6.
    /// </summary>
    public enum QuestState
    {
        // Quest is scheduled to start at a time in the future, and it isn't visible to the player.
        Upcoming = 1,
        // Quest is available to the player in "not accepted" state.
        Open = 2,
        // Quest is accepted by the player, who is currently making progress towards the quest's
        // goals.
        Accepted = 3,
        // Quest completed successfully; it is no longer available. This is a final state.
        Completed = 4,
        // Quest either expired before it was accepted by the player, or it expired while accepted
        // and the player didn't complete the quest on time. This is a final state.
        Expired = 5,
        // Quest was open or accepted, but failed for another reason. This is a final state.
        Failed = 6
    }
}
