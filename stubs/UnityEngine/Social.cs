// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): calls go to the
// active platform, which Play Games becomes once activated; before that they answer false.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        class NoUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback) { callback(false); }
        }

        /// <summary>
        /// Null until a platform is set, so calls here answer false or do nothing; Unity's
        /// Social.Active instead falls back to a default platform of its own.
        /// </summary>
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser { get { return Active != null ? Active.localUser : new NoUser(); } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Active != null) Active.ReportProgress(achievementID, progress, callback); else callback(false);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active != null) Active.ReportScore(score, board, callback); else callback(false);
        }

        public static void ShowAchievementsUI() { Active?.ShowAchievementsUI(); }
        public static void ShowLeaderboardUI() { Active?.ShowLeaderboardUI(); }
    }
}
