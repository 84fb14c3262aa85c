using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The match tactic cards, one row a card.
    /// </summary>
    public class MatchTacticCardClassObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.MatchTacticCardClass[] m_Definitions = new DataModel.MatchTacticCardClass[] { };

        public DataModel.MatchTacticCardClass[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
