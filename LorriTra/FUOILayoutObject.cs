using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Layout of the Instagram follow ("FUOI") popup and block; only the first row is read.
    /// </summary>
    public class FUOILayoutObject : ScriptableObject
    {
        [CSVImporter("FUOILayout")]
        [SerializeField]
        private DataModel.FUOILayout[] m_Definitions = new DataModel.FUOILayout[]{};

        public DataModel.FUOILayout[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// The hard currency given for the first follow, from the first row; 0 with no rows.
        /// </summary>
        public int GetFirstFollowHCAmount()
        {
            if (m_Definitions != null && m_Definitions.Length > 0)
            {
                return m_Definitions[0].firstFollowHCAmount;
            }
            return 0;
        }
    }
}
