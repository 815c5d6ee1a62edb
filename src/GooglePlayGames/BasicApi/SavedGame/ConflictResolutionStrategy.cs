/*
 * Rule for picking automatically between conflicting saved games: longest playtime, original, or
 * unmerged.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// UseLongestPlaytime comes first, so it is the default value of an unset field.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Selects the saved game with the longest time played.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// Selects the explicitly accepted metadata as original version.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// Selects the metadata with the unmerged changes as resolved version.
        /// </summary>
        UseUnmerged
    }
}
