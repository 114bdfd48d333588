// Stand-in for Google Play Games (GooglePlayGames, GooglePlayGames.BasicApi): no network; the local
// player signs in at once, scores and achievements are kept in memory, and the Play Games screens
// are one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string userName => authenticated ? Environment.UserName : "";

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        // Leaderboards that the Play Console ranks with the smaller score first.
        static readonly string[] smallerIsBetter = { "LEADERBOARD_LOW_SCORES_ID" };

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        readonly List<string> achievements = new List<string>();

        public static PlayGamesPlatform Instance { get; internal set; }
        public ILocalUser localUser => user;

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance ??= new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        /// <summary>
        /// silent is ignored here, and sign-in always succeeds at once. The real plugin may show a
        /// sign-in screen or report failure.
        /// </summary>
        public void Authenticate(Action<bool> callback, bool silent) => user.Authenticate(callback);
        public void SignOut() => user.authenticated = false;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && (!best.TryGetValue(board, out long kept) || (smallerIsBetter.Contains(board) ? score < kept : score > kept)))
                best[board] = score;
            callback(user.authenticated);
        }

        public void ReportProgress(string achievement, double progress, Action<bool> callback)
        {
            // Here any progress, even 0, unlocks the achievement. The real plugin only reveals it
            // at 0 and unlocks it at 100.
            if (user.authenticated && !achievements.Contains(achievement)) achievements.Add(achievement);
            callback(user.authenticated);
        }

        public void ShowLeaderboardUI() => Console.WriteLine("Play Games leaderboards: " + string.Join(", ", best.Select(b => b.Key + " " + b.Value)));
        public void ShowAchievementsUI() => Console.WriteLine("Play Games achievements: " + string.Join(", ", achievements));
    }
}
