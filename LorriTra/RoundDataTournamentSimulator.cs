using System.Collections.Generic;

namespace LorriTra
{
    /// <summary>
    /// Simulation tool: the players who ended in one round (0-based; the round after the last is
    /// the winner's) over the simulated tournaments, by profile id.
    /// </summary>
    public class RoundDataTournamentSimulator
    {
        public int numberRound;

        public Dictionary<string, SavedInfosOpponent> thisRoundPlayerEndedNumberTime = new Dictionary<string, SavedInfosOpponent>();
    }
}
