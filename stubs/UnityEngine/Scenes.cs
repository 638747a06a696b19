// Stands in for Unity's engine (UnityEngine): scene loading and the social platform.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Destroys what DontDestroyOnLoad did not keep, then builds the scene through Engine.SceneBuilder.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.Load(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.sceneIndex }; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ShowLeaderboardUI();
        void ShowAchievementsUI();
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine
{
    /// <summary>Hands each call to the active platform.</summary>
    public static class Social
    {
        public static ISocialPlatform Active;
        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }
}
