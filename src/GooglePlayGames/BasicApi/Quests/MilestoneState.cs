/*
 * Quest milestone progress, from not started to claimed.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Numbering starts at 1, so a zero value, such as an unset field, is none of these states.
    /// </summary>
    public enum MilestoneState
    {
        // Milestone is not started, and will not be completed until the quest is
        // accepted by the player.
        NotStarted = 1,
        // Milestone not completed yet.
        NotCompleted = 2,
        // Milestone completed, but reward not claimed yet.
        CompletedNotClaimed = 3,
        // Reward for this milestone has been claimed.
        Claimed = 4
    }
}
