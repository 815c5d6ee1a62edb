namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Status from a Saved Game UI request
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// This means that the user selected a saved game to work with
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// This means that the user closed the Saved Games UI without selecting a saved game
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// This means that the request failed due to some unknow internal error
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// This means that the request timed out trying to reach the Google service
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// This means that the user is not signed in and needs to sign in to do the operation
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// This means that the input rejected by the Google services, check for special characters
        /// or length
        /// </summary>
        BadInputError = -4
    }
}
