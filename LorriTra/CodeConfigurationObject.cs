using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Rules of the code field in the settings, one row.
    /// </summary>
    public class CodeConfigurationObject : ScriptableObject
    {
        [SerializeField]
        private CodeConfiguration m_Definition = new CodeConfiguration();

        public CodeConfiguration definition
        {
            get
            {
                return m_Definition;
            }
        }
    }
}
