namespace GooglePlayGames
{
    using GooglePlayGames.Android;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native;
    using GooglePlayGames.OurUtils;
    using UnityEngine;

    /// <summary>
    /// Creates platform specific instances of the game services client
    /// object.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Gets the platform implementation of the client based
        /// on the platform of the client.  This is typically using
        /// C# on that platform.
        /// </summary>
        /// <returns>The in use platform.</returns>
        /// <param name="config">Configuration to use when constructing the
        /// client.</param>
        internal static IPlayGamesClient GetPlatformPlayGamesClient(
            PlayGamesClientConfiguration config)
        {
                        // The editor has no Play Games services, so it gets DummyClient; every
                        // other build is treated as Android and gets a NativeClient built with the
                        // given config.
                        if (Application.isEditor)
            {
                                OurUtils.Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            }
            OurUtils.Logger.d("Creating Android IPlayGamesClient Client");
            // config is used only on this path.
            return new NativeClient(config, new AndroidClient());
        }
    }
}
