using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Extra texts of bank items: a key and the text id shown for it.
    /// </summary>
    public class BankExtraItemInformationsObject : ScriptableObject
    {
        [Serializable]
        public class BankExtraItemInformation
        {
            public string key;
            public string locaId;
        }

        [SerializeField]
        private BankExtraItemInformation[] m_Definitions = new BankExtraItemInformation[] { };

        /// <summary>
        /// The text id of the key; empty when the key has none.
        /// </summary>
        public string GetBankExtraItemInformation(string key)
        {
            foreach (BankExtraItemInformation row in m_Definitions)
            {
                if (row.key == key)
                {
                    return row.locaId;
                }
            }
            return string.Empty;
        }
    }
}
