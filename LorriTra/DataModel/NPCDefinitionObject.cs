using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The computer players' identities, one row a rank: the first row is rank 1.
    /// </summary>
    public class NPCDefinitionObject : ScriptableObject
    {
        [SerializeField]
        private NPCDefinition[] m_Definitions = new NPCDefinition[] { };

        public NPCDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
