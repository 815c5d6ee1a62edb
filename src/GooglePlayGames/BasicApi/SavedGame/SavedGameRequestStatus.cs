namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Status codes for game save requests
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// This is the ideal result signifyng that the request completed successfully
        /// and no errors occured
        /// </summary>
        Success = 1,

        /// <summary>
        /// This means that the save request failed because it timed out trying to
        /// reach Google's services.  It may be useful to retry this at a later
        /// time.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// This signifies that the save request failed due to some internal code failure
        /// in the games service code.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// This means that the save request failed because it was unable to authorize the
        /// user to access Google's server.  This can be due to the user never authenticating
        /// or had a bad internet connection.  This call should work after retrying.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// This occurs when the request fails because the provided input was rejected by
        /// the Google service.  Check for special characters and length.
        /// </summary>
        BadInputError = -4
    }
}
