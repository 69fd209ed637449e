namespace GooglePlayGames
{
    using GooglePlayGames.Android;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// a class to create an IPlayGamesClient
    /// using the platform specific client
    /// based on what was setup for the plugin
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Returns the play games client for the current platform.
        /// </summary>
        /// <returns>The platform play games client.</returns>
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // if in the editor, go with that
            if (Application.isEditor)
            {
                return new GooglePlayGames.BasicApi.DummyClient();
            }

            // Every non-editor platform gets the Android client; this build targets Android only.
            return new GooglePlayGames.Android.AndroidClient();
        }
    }
}
