// Stand-in for the Play Games plug-in (GooglePlayGames), a sign-in service that is not rebuilt: it
// keeps in memory whether the local player is signed in, each achievement's progress and each
// board's best score. Reports are recorded, and answer true, only while signed in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        bool signedIn;
        readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double>(StringComparer.Ordinal);
        readonly SortedDictionary<string, long> boards = new SortedDictionary<string, long>(StringComparer.Ordinal);

        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

        internal static void Reset()
        {
            Instance = new PlayGamesPlatform();
        }

        /// <summary>Makes Play Games the platform that Social goes to.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void SignOut()
        {
            signedIn = false;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn)
            {
                achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
            }
            callback(signedIn);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (signedIn)
            {
                achievements[achievementID] = achievements.GetValueOrDefault(achievementID) + steps;
            }
            callback(signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn)
            {
                boards[board] = Math.Max(score, boards.GetValueOrDefault(board, long.MinValue));
            }
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            Show("achievements", achievements);
        }

        public void ShowLeaderboardUI()
        {
            Show("leaderboards", boards);
        }

        void Show<T>(string title, SortedDictionary<string, T> record)
        {
            Console.WriteLine("[Play Games] " + title + (signedIn ? "" : " (not signed in)"));
            foreach (var entry in record)
            {
                Console.WriteLine("  " + entry.Key + ": " + entry.Value);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>The code names this namespace; nothing in it is called.</summary>
    internal static class Namespace
    {
    }
}
