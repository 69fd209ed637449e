namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Constants only; nothing here changes at runtime.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Version of the plugin as an integer.  Mmsbb where M = major version,
        /// m = minor version, s = status, and bb = build number. For internal
        /// use only.
        /// </summary>
        public const int VersionInt = 2306;

        /// <summary>
        /// The version string.
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// The version number of GMS core that the library is compiled against.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000;
    }
}
