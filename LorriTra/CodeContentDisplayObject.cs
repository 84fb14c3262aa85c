using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Where the code field of the settings shows; the first row is the one read.
    /// </summary>
    public class CodeContentDisplayObject : ScriptableObject
    {
        [SerializeField]
        private CodeContentDisplay[] m_Definitions = new CodeContentDisplay[] { };

        public CodeContentDisplay[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
