using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    /// <summary>
    /// Helpers over a match's participants.
    /// </summary>
    public static class MatchStatusHelpers
    {
        /// <summary>
        /// The participant index of that profile in the match; -1 when it does not play it.
        /// </summary>
        public static int GetPlayerIndex(PlayerProfileId playerProfileId, TournamentMatch match)
        {
            for (int i = 0; i < match.participants.Count; i++)
            {
                if (match.participants[i].profileId == playerProfileId)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
