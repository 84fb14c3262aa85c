using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The configuration of a tournament category (a config row): its type, the trophy drawn at the
    /// end of the bracket, and the ranking points a player earns by the round reached.
    /// </summary>
    [Serializable]
    public class TournamentCategory
    {
        /// <summary>
        /// Matched against TournamentDefinition.categoryConfigurationID.
        /// </summary>
        public string categoryConfigurationID = string.Empty;

        /// <summary>
        /// Matched against TournamentDefinition.categoryId.
        /// </summary>
        public string categoryId = string.Empty;

        public Tournament.TournamentType tournamentType = Tournament.TournamentType.Normal;

        public string trophyIconId = string.Empty;

        public float trophyIconVerticalOffset;

        /// <summary>
        /// 0 means unset (the trophy keeps scale 1).
        /// </summary>
        public float trophyIconScale;

        /// <summary>
        /// Points for the rounds reached: entry n-1 for a player whose last round was n; the entry
        /// after the last round is the winner's. In a tournament with a group stage every group
        /// match counts as a round.
        /// </summary>
        public List<int> roundPoints = new List<int>();

        public static implicit operator bool(TournamentCategory exists) { return exists != null; }
    }
}
