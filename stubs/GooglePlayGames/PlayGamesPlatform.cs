// Stands in for the Google Play Games plug-in (GooglePlayGames), a sign-in and leaderboard service
// that can't be had here: the platform that Social hands its calls to.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        readonly IPlayGamesClient client;
        readonly LocalUser user;

        PlayGamesPlatform(IPlayGamesClient client)
        {
            this.client = client;
            user = new LocalUser(client);
        }

        public static bool DebugLogEnabled { get; set; }

        /// <summary>Made once, with the client that PlayGamesClientFactory picks for this platform.</summary>
        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                    instance = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient(PlayGamesClientConfiguration.DefaultConfiguration));
                return instance;
            }
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return user; } }
        public void Authenticate(Action<bool> callback, bool silent) { client.Authenticate(callback, silent); }
        public void ShowLeaderboardUI() { client.ShowLeaderboardUI(); }
        public void ShowAchievementsUI() { client.ShowAchievementsUI(); }
        public void ReportScore(long score, string board, Action<bool> callback) { client.ReportScore(score, board, callback); }

        class LocalUser : ILocalUser
        {
            readonly IPlayGamesClient client;
            public LocalUser(IPlayGamesClient client) { this.client = client; }
            public bool authenticated { get { return client.IsAuthenticated(); } }
        }
    }
}
