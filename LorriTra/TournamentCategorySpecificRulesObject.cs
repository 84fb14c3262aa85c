using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The entry rules of the special categories, one row a rule set.
    /// </summary>
    public class TournamentCategorySpecificRulesObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.TournamentCategorySpecificRules[] m_Definitions = new DataModel.TournamentCategorySpecificRules[] { };

        /// <summary>
        /// The row with that id; null when there is none.
        /// </summary>
        public DataModel.TournamentCategorySpecificRules GetDefinition(string id)
        {
            foreach (DataModel.TournamentCategorySpecificRules row in m_Definitions)
            {
                if (row.id == id)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
