/*
 * Holds rows imported from the BaseFBLikePopupProbabilities CSV table; FacebookLikePopupObject
 * reads only row 0 for its display thresholds and probability terms.
 */
using UnityEngine;

namespace LorriTra
{
    public class BaseFBLikePopupProbabilitiesObject : ScriptableObject
    {
        [CSVImporter("BaseFBLikePopupProbabilities")]
        [SerializeField]
        private DataModel.BaseFBLikePopupProbability[] m_Definitions = new DataModel.BaseFBLikePopupProbability[]{};

        public DataModel.BaseFBLikePopupProbability[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }

}
