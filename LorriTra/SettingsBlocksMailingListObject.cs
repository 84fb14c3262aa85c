using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Table holding the mailing-list block's configuration; only its first row is used.
    /// </summary>
    public class SettingsBlocksMailingListObject : ScriptableObject
    {
        [CSVImporter("SettingsBlocksMailingList")]
        [SerializeField]
        private SettingsBlocksMailingList[] m_Definitions = new SettingsBlocksMailingList[]{};

        public SettingsBlocksMailingList[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// The first row; null when the table is empty.
        /// </summary>
        public SettingsBlocksMailingList GetConfiguration()
        {
            if (m_Definitions != null && m_Definitions.Length > 0)
            {
                return m_Definitions[0];
            }
            return null;
        }
    }
}
