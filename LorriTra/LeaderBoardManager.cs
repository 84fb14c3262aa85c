using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The platform's leaderboards (Unity's Social API): the player's score, their experience level,
    /// is cached and reported to each leaderboard.
    /// </summary>
    public class LeaderBoardManager
    {
        public enum LeaderBoards
        {
            HOME_PAGE,
        }

        private static LeaderBoardManager m_Instance = null;

        private static readonly Dictionary<LeaderBoards, string> m_LeaderBoardIds = new Dictionary<LeaderBoards, string>
        {
            { LeaderBoards.HOME_PAGE, "ID_LEADERBOARD_HOME_PAGE" },
        };

        private long m_CachedScore = -1;

        public static LeaderBoardManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new LeaderBoardManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Whether the leaderboards are Google Play Games' (an Android build), whose screens need
        /// the player signed in.
        /// </summary>
        public bool IsAndroidLeaderBoard()
        {
            return Application.platform == RuntimePlatform.Android;
        }

        /// <summary>
        /// Shows the leaderboard's screen (Google Play Games); onClosed (may be null) is called when
        /// it closes. source tells the screen it was opened from.
        /// </summary>
        public void ShowLeaderBoard(LeaderBoards leaderBoard, string source, System.Action onClosed)
        {
            LogManager.DebugLog("LeaderBoardManager> ShowLeaderBoard " + leaderBoard + " from " + source);
            GooglePlayGames.PlayGames.ShowLeaderboardUI(m_LeaderBoardIds[leaderBoard], onClosed);
        }

        /// <summary>
        /// Reads the managed player's experience level into the cached score and reports it to every
        /// leaderboard.
        /// </summary>
        public void UpdateCachedScoreAndAllLeaderBoards()
        {
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            if (player == null)
            {
                return;
            }
            m_CachedScore = player.inventory.experienceLevel;
            foreach (KeyValuePair<LeaderBoards, string> leaderBoard in m_LeaderBoardIds)
            {
                string id = leaderBoard.Value;
                Social.ReportScore(m_CachedScore, id, success =>
                {
                    if (!success)
                    {
                        Debug.LogWarning("LeaderBoardManager> Could not report the score to " + id);
                    }
                });
            }
        }
    }
}
