using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Simulation tool: one player of a round row, with how many times they ended there.
    /// </summary>
    public class OpponentToolTournamentSimulationView : MonoBehaviour
    {
        [SerializeField]
        private Text m_Name;

        [SerializeField]
        private Text m_Rank;

        [SerializeField]
        private Text m_NumberTime;

        [SerializeField]
        private Text m_TennisLevel;

        /// <summary>
        /// Shows the player's last name, "#rank", "x{numberTime}" and the tennis level with one
        /// decimal.
        /// </summary>
        public void QuickSetPlayerProfile(DataModel.PlayerProfile player, int numberTime, float tennisLevel)
        {
            m_Name.text = player.personal.lastName;
            m_Rank.text = "#" + player.gameplay.rank;
            m_NumberTime.text = "x" + numberTime;
            m_TennisLevel.text = tennisLevel.ToString("0.0");
        }
    }
}
