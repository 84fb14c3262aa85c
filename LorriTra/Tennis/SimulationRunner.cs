using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra.Tennis
{
    /// <summary>
    /// Runs the simulation of a tournament match: it knows the match's participants, which of them
    /// is the managed player and which the opponent.
    /// </summary>
    public class SimulationRunner : MonoBehaviour
    {
        private TournamentMatch m_Match;

        private int m_PlayerIndex = 0;

        private int m_OpponentIndex = 1;

        /// <summary>
        /// The match to simulate. The player is the participant of the Player profile type (the
        /// first one when none is), the opponent the other one.
        /// </summary>
        public TournamentMatch match
        {
            get
            {
                return m_Match;
            }
            set
            {
                m_Match = value;
                m_PlayerIndex = 0;
                for (int i = 0; m_Match && i < m_Match.participants.Count; i++)
                {
                    if (m_Match.participants[i].profileId != null && m_Match.participants[i].profileId.type == ProfileType.Player)
                    {
                        m_PlayerIndex = i;
                        break;
                    }
                }
                m_OpponentIndex = m_PlayerIndex == 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Participant index of the managed player.
        /// </summary>
        public int playerIndex
        {
            get
            {
                return m_PlayerIndex;
            }
        }

        /// <summary>
        /// Participant index of the opponent.
        /// </summary>
        public int opponentIndex
        {
            get
            {
                return m_OpponentIndex;
            }
        }

        /// <summary>
        /// The profile of the participant at that index, from the game state's profiles.
        /// </summary>
        public PlayerProfile GetPlayerProfile(int index)
        {
            return Game.currentGameState.playerProfileDB.GetPlayerProfile(m_Match.participants[index].profileId);
        }
    }
}
