// Stands in for the Google Play Games plug-in (GooglePlayGames), a sign-in and leaderboard service
// that can't be had here: its clients for the editor and the phone, and its logger.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback, bool silent);
        bool IsAuthenticated();
        void ShowLeaderboardUI();
        void ShowAchievementsUI();
        void ReportScore(long score, string board, Action<bool> callback);
    }

    public struct PlayGamesClientConfiguration
    {
        public static readonly PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration();
    }

    /// <summary>The editor's client: there are no Play Games services there, so sign-in fails.</summary>
    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback, bool silent) { OurUtils.Answer.Later(() => callback(false)); }
        public bool IsAuthenticated() { return false; }
        public void ShowLeaderboardUI() { }
        public void ShowAchievementsUI() { }
        public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
    }
}

namespace GooglePlayGames.Android
{
    /// <summary>The phone's link to the services; there is nothing behind it here.</summary>
    public class AndroidClient
    {
    }
}

namespace GooglePlayGames.Native
{
    /// <summary>The phone's client: signs the local player in and keeps the scores reported to each leaderboard.</summary>
    public class NativeClient : IPlayGamesClient
    {
        /// <summary>Set by a test: the phone has no account that can sign in.</summary>
        public static bool SignInFails;
        bool signedIn;
        readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

        public NativeClient(PlayGamesClientConfiguration config, Android.AndroidClient client) { }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            OurUtils.Answer.Later(() =>
            {
                signedIn = !SignInFails;
                callback(signedIn);
            });
        }

        public bool IsAuthenticated() { return signedIn && !SignInFails; }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboards:" + (scores.Count == 0 ? " no scores yet" : ""));
            foreach (var board in scores)
                Console.WriteLine("  " + board.Key + ": " + string.Join(", ", board.Value.OrderByDescending(s => s)));
        }

        public void ShowAchievementsUI() { Console.WriteLine("Achievements: none unlocked"); }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (IsAuthenticated())
            {
                if (!scores.ContainsKey(board))
                    scores[board] = new List<long>();
                scores[board].Add(score);
            }
            callback?.Invoke(IsAuthenticated());
        }
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        public static void d(string message)
        {
            if (PlayGamesPlatform.DebugLogEnabled)
                Console.WriteLine("[Play Games] " + message);
        }
    }

    /// <summary>Answers a call a second later, on the game's frames, as the services answer over the network.</summary>
    class Answer : MonoBehaviour
    {
        Action act;

        public static void Later(Action act)
        {
            var go = new GameObject("Play Games answer");
            DontDestroyOnLoad(go);
            Answer answer = go.AddComponent<Answer>();
            answer.act = act;
            answer.Invoke("run", 1f);
        }

        void run()
        {
            act();
            Destroy(gameObject);
        }
    }
}
