using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Event settings of computer players, one row an NPC.
    /// </summary>
    public class NPCEventObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.NPCEventParameters[] m_Definitions = new DataModel.NPCEventParameters[] { };

        /// <summary>
        /// The row of the NPC; null when it has none.
        /// </summary>
        public DataModel.NPCEventParameters GetNPCParametersFromConfig(string npcId)
        {
            foreach (DataModel.NPCEventParameters row in m_Definitions)
            {
                if (row.npcId == npcId)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
