using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// The tactic level a code gives by the player's rank, one row a tactic family.
    /// </summary>
    public class TacticsByRankObject : ScriptableObject
    {
        [SerializeField]
        private TacticsByRank[] m_Definitions = new TacticsByRank[] { };

        public TacticsByRank[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
