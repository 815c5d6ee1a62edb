using System;

namespace GooglePlayGames
{
    /// <summary>
    /// Version and other constants for the plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version key of the CPP plugin.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// The version key of the U5 plugin.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The version number as an integer.
        /// </summary>
        public const int VersionInt = 2336;

        /// <summary>
        /// The version number as a string.
        /// </summary>
        public const string VersionString = "0.9.20";

        /// <summary>
        /// The version key for this plugin.
        /// </summary>
        public const string VersionKey = "00920";

        /// <summary>
        /// The minimum GMS Core version code.
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
