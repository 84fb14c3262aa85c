using System;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The entry rules of a special category (a config row), such as the finals: how many of the
    /// best-ranked players are invited, and the age limit that applies to them (0 or less: none).
    /// </summary>
    [Serializable]
    public class TournamentCategorySpecificRules
    {
        public string id = string.Empty;

        public int bestPlayersCount;

        public int ageLimitForBestPlayers;

        public static implicit operator bool(TournamentCategorySpecificRules exists) { return exists != null; }
    }
}
