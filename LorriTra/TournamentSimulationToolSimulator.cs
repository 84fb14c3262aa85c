using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The debug tool that simulates whole tournaments: they are browsed one at a time in the
    /// bracket, which shows the tool's buttons instead of the player's end-of-tournament animations
    /// while the tool is in use.
    /// </summary>
    public class TournamentSimulationToolSimulator
    {
        private static TournamentSimulationToolSimulator m_Instance = null;

        public static TournamentSimulationToolSimulator Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new TournamentSimulationToolSimulator();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// True while the tool runs its simulations.
        /// </summary>
        public bool ToolInUse = false;

        /// <summary>
        /// The simulated tournaments, in simulation order.
        /// </summary>
        public List<Tournament> simulatedTournaments = new List<Tournament>();

        private int m_CurrentIndex = 0;

        /// <summary>
        /// The simulated tournament being shown; null when there is none.
        /// </summary>
        public Tournament currentTournament
        {
            get
            {
                return m_CurrentIndex < simulatedTournaments.Count ? simulatedTournaments[m_CurrentIndex] : null;
            }
        }

        /// <summary>
        /// Moves to the previous or the next simulated tournament, staying within the list.
        /// </summary>
        public void GoToTournamentBracket(bool previous)
        {
            m_CurrentIndex = Mathf.Clamp(m_CurrentIndex + (previous ? -1 : 1), 0, Mathf.Max(simulatedTournaments.Count - 1, 0));
        }

        /// <summary>
        /// "n / total", n counted from 1.
        /// </summary>
        public string GetNumeroCurrentTournamentString()
        {
            return (m_CurrentIndex + 1) + " / " + simulatedTournaments.Count;
        }

        /// <summary>
        /// Plays the shown tournament's knockout again from the draw of its first knockout turn (the
        /// group turns stay as they are), one turn a frame: each match is won by either participant
        /// with odds the inverse of their ranks (rank 10 beats rank 30 three times in four), and the
        /// winners of matches 2j and 2j+1 meet in match j of the next turn.
        /// </summary>
        public IEnumerator ResimulateTournament()
        {
            Tournament tournament = currentTournament;
            if (!tournament)
            {
                yield break;
            }
            int firstTurn = 0;
            while (firstTurn < tournament.turns.Count && tournament.turns[firstTurn].isGroupTurn)
            {
                firstTurn++;
            }
            if (firstTurn >= tournament.turns.Count)
            {
                yield break;
            }
            tournament.turns.RemoveRange(firstTurn + 1, tournament.turns.Count - firstTurn - 1);
            tournament.isOver = false;
            TournamentTurn turn = tournament.turns[firstTurn];
            while (true)
            {
                foreach (TournamentMatch match in turn.matches)
                {
                    PlayMatch(match);
                }
                yield return null;
                if (turn.matches.Count <= 1)
                {
                    break;
                }
                TournamentTurn next = new TournamentTurn();
                for (int j = 0; 2 * j < turn.matches.Count; j++)
                {
                    TournamentMatch match = new TournamentMatch();
                    for (int k = 2 * j; k < 2 * j + 2 && k < turn.matches.Count; k++)
                    {
                        TournamentMatch.Participant winner = turn.matches[k].participants[turn.matches[k].matchLog.winningPlayerIndex];
                        match.AddParticipant(winner.profileId, k - 2 * j, winner.seed, winner.distributedSeed);
                    }
                    next.matches.Add(match);
                }
                tournament.turns.Add(next);
                turn = next;
            }
            tournament.isOver = true;
        }

        private static void PlayMatch(TournamentMatch match)
        {
            int winner = 0;
            if (match.participants.Count > 1)
            {
                float rank0 = Mathf.Max(GetRank(match.participants[0].profileId), 1);
                float rank1 = Mathf.Max(GetRank(match.participants[1].profileId), 1);
                winner = Random.Range(0f, 1f) < rank1 / (rank0 + rank1) ? 0 : 1;
            }
            match.matchLog = new MatchLog() { winningTeamIndex = winner, winningPlayerIndex = winner };
        }

        private static int GetRank(PlayerProfileId id)
        {
            PlayerProfileDB profiles = Game.currentGameState.playerProfileDB;
            if (profiles.player != null && profiles.player.id == id)
            {
                return profiles.player.gameplay.rank;
            }
            PlayerProfile npc = profiles.npcs.Find(p => p.id == id);
            return npc != null ? npc.gameplay.rank : 1;
        }
    }
}
