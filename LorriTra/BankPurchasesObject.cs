using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The bank's products: one definition a product sold in the store.
    /// </summary>
    public class BankPurchasesObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.BankPurchasesDefinition[] m_Definitions = new DataModel.BankPurchasesDefinition[] { };

        public DataModel.BankPurchasesDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
