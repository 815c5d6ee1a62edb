/*
 * Outcome reported when the Nearby Connections API starts.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Members are numbered from zero by position, so Success is 0 and the default value,
    /// VersionUpdateRequired is 1 and InternalError is 2.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Nearby Connections API Initialized successfully.
        /// </summary>
        Success,

        /// <summary>
        /// InitializationStatus indicating that a newer version of Google Play services is
        /// required.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// InitializationStatus indicating that an internal error occurred (though the
        /// app may be able to retry.)
        /// </summary>
        InternalError
    }
}
