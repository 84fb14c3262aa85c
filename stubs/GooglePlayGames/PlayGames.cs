// Stand-in for Google Play Games services (sign-in, saved games, the leaderboard and achievements screens). Not a
// vendor's code, no service reached: the player is signed in unless a setting says otherwise, saved games are kept
// in memory by name, and each screen asked for is recorded, then closed at once.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public static class PlayGames
    {
        static readonly Dictionary<string, byte[]> s_SavedGames = new Dictionary<string, byte[]>();

        /// <summary>Whether the player is signed in (default true); signed out, saves and loads fail.</summary>
        public static bool isAuthenticated { get; set; } = true;

        /// <summary>The leaderboards whose screen was shown, oldest first.</summary>
        public static List<string> shownLeaderboards { get; } = new List<string>();

        /// <summary>How many times the achievements screen was shown.</summary>
        public static int achievementsShown { get; set; }

        public static void Reset()
        {
            s_SavedGames.Clear();
            shownLeaderboards.Clear();
            achievementsShown = 0;
            isAuthenticated = true;
        }

        public static bool HasSavedGame(string name) => s_SavedGames.ContainsKey(name);

        /// <summary>Keeps a copy of data under name; answers false when signed out.</summary>
        public static void SaveGame(string name, byte[] data, Action<bool> onDone)
        {
            if (isAuthenticated) s_SavedGames[name] = (byte[])data.Clone();
            onDone?.Invoke(isAuthenticated);
        }

        /// <summary>Answers a copy of the saved game; false (and null) when signed out or there is none.</summary>
        public static void LoadGame(string name, Action<bool, byte[]> onDone)
        {
            byte[] data = null;
            bool found = isAuthenticated && s_SavedGames.TryGetValue(name, out data);
            onDone?.Invoke(found, found ? (byte[])data.Clone() : null);
        }

        public static void ShowLeaderboardUI(string leaderboardId, Action onClosed)
        {
            shownLeaderboards.Add(leaderboardId);
            onClosed?.Invoke();
        }

        public static void ShowAchievementsUI(Action onClosed)
        {
            achievementsShown++;
            onClosed?.Invoke();
        }
    }
}
