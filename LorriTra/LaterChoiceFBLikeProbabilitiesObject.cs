/*
 * Holds the delay rows imported from the laterChoiceFBLikeProbabilities table;
 * FacebookLikePopupAppFlowView.DismissView matches numPopupDisplayed against them and falls back
 * to the last row.
 */
using UnityEngine;

namespace LorriTra
{
    public class LaterChoiceFBLikeProbabilitiesObject : ScriptableObject
    {
        [CSVImporter("laterChoiceFBLikeProbabilities")]
        [SerializeField]
        private DataModel.LaterChoiceFBLikeProbability[] m_Definitions = new DataModel.LaterChoiceFBLikeProbability[]{};

        public DataModel.LaterChoiceFBLikeProbability[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
