using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// The header of one bracket column: a group's name, a round's name
    /// ("ID_TOURNAMENT_ROUNDNAME_{rounds}_{round}") or, past the last round, "WINNER" over the trophy.
    /// </summary>
    public class TournamentBracketHeader : MonoBehaviour
    {
        [SerializeField]
        private Text m_Title;

        /// <summary>
        /// index counts the columns from 1: the lengthGroup group columns first, then the
        /// lengthRound rounds, then the trophy column.
        /// </summary>
        public void SetDatas(string groupNameId, int index, int lengthGroup, int lengthRound, string tournamentDefinitionId)
        {
            if (index <= lengthGroup)
            {
                m_Title.text = I18N.GetFormat(groupNameId);
            }
            else if (index <= lengthGroup + lengthRound)
            {
                m_Title.text = I18N.GetFormat(string.Format("ID_TOURNAMENT_ROUNDNAME_{0}_{1}", lengthRound, index - lengthGroup));
            }
            else
            {
                m_Title.text = "WINNER";
            }
        }
    }
}
