using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// How each special offer card looks: one layout a special offer id.
    /// </summary>
    public class SpecialOfferLayoutObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.SpecialOfferLayoutConfig[] m_Definitions = new DataModel.SpecialOfferLayoutConfig[] { };

        public DataModel.SpecialOfferLayoutConfig[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// The layout of that special offer (its product id); null when it has none.
        /// </summary>
        public DataModel.SpecialOfferLayoutConfig GetLayout(string productId)
        {
            foreach (DataModel.SpecialOfferLayoutConfig layout in m_Definitions)
            {
                if (layout.specialOfferID == productId)
                {
                    return layout;
                }
            }
            return null;
        }
    }
}
