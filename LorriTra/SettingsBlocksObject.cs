using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Table of the optional blocks of the settings screen and whether each is shown.
    /// </summary>
    public class SettingsBlocksObject : ScriptableObject
    {
        [CSVImporter("SettingsBlocks")]
        [SerializeField]
        private DataModel.SettingsBlock[] m_Definitions = new DataModel.SettingsBlock[]{};

        public DataModel.SettingsBlock[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Whether the block with that id is shown; a block the table doesn't list is not.
        /// </summary>
        public bool GetIfShouldBeDisplayed(string blockId)
        {
            if (m_Definitions != null)
            {
                foreach (DataModel.SettingsBlock block in m_Definitions)
                {
                    if (block.blockId == blockId)
                    {
                        return block.isDisplayed;
                    }
                }
            }
            return false;
        }
    }
}
