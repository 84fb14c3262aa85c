/*
 * Unity asset that holds the template rows.
 */
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The potential-rank templates of newcomer NPCs.
    /// </summary>
    public class RankingPotentialsNPCObject : ScriptableObject
    {
        [SerializeField]
        private RankingPotentialsNPC[] m_Definitions = new RankingPotentialsNPC[] { };

        public RankingPotentialsNPC[] definitions
        {
            get
            {
                // Returns the array itself, not a copy, so element edits change the asset; it
                // starts empty, not null.
                return m_Definitions;
            }
        }
    }
}
