/*
 * Shows one round of a simulated tournament: a round title, one row per player entry for that
 * round, and two summary displays fed with per-player values. SetValues reuses the pooled rows of
 * a UILimitedListNoData by index, hides the rows it did not fill, and resizes the list. It then
 * hands the collected tennis levels and ranks to the two optional state displays.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class RoundToolTournamentSimulation : MonoBehaviour
    {
        [SerializeField]
        private Text m_RoundName;
        [SerializeField]
        private UI.UILimitedListNoData m_ListPlayers;
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_TennisLevel;
        [SerializeField]
        private StateDisplayToolTournamentSimulation m_Rank;

        /// <summary>
        /// A non-empty overrideText replaces the computed title. The default empty string means the
        /// title is computed from the round number.
        /// </summary>
        public void SetValues(RoundDataTournamentSimulator value, int maxRounds,string overrideText = "")
        {
            if (overrideText != string.Empty)
            {
                m_RoundName.text = overrideText;
            }
            else
            {
                // numberRound is zero-based here. With maxRounds 5, index 4 builds the key
                // ID_TOURNAMENT_ROUNDNAME_5_5, while index 5, past the last round, shows the
                // literal WINNER.
                if (value.numberRound + 1 > maxRounds)
                {
                    m_RoundName.text = "WINNER";
                }
                else
                {
                    m_RoundName.text = I18N.GetFormat(string.Format("ID_TOURNAMENT_ROUNDNAME_{0}_{1}", maxRounds, value.numberRound + 1));
                }
            }

            List<float> TennisLevels = new List<float>();
            List<int> rank = new List<int>();

            int indexPlayer = 0;
            // Each dictionary entry takes the next pooled row in enumeration order, activating it
            // if it was hidden.
            foreach (KeyValuePair<string,SavedInfosOpponent> save in value.thisRoundPlayerEndedNumberTime)
            {
                UnityEngine.Transform list = m_ListPlayers.GetInstanceAtDataIndex(indexPlayer);

                if (!list.gameObject.activeSelf)
                {
                    list.gameObject.SetActive(true);
                }


                OpponentToolTournamentSimulationView opponent = list.GetComponent<OpponentToolTournamentSimulationView>();
                opponent.QuickSetPlayerProfile(save.Value.player, save.Value.numberTime, save.Value.tennisLevel);




                // Each player's rank and level are added numberTime times, so the lists are
                // weighted by that count. A player with numberTime 3 contributes three entries to
                // each list, and one with 0 contributes none.
                for (int i = 0; i < save.Value.numberTime; i++)
                {
                    rank.Add(save.Value.player.gameplay.rank);
                    TennisLevels.Add(save.Value.tennisLevel);
                }

                indexPlayer++;
            }

            // Rows from indexPlayer up to itemCapacity were not filled by this call and are hidden
            // before Resize. Rows left from an earlier call with more players therefore disappear.
            for (int i = indexPlayer; i < m_ListPlayers.itemCapacity; i++)
            {
                if (m_ListPlayers.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                {
                    m_ListPlayers.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
                }
            }

            m_ListPlayers.Resize();


            // Both state displays are optional, and an unassigned one is skipped.
            if(m_TennisLevel != null)
            {
                m_TennisLevel.SetValues(TennisLevels);
            }

            if(m_Rank != null)
            {
                m_Rank.SetValues(rank);
            }
        }


    }
}
