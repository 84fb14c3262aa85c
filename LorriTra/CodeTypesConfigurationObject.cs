using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// The texts and image of each kind of code reward, one row a reward type (itemId empty) or a
    /// category of a per-category discount (itemId = the staff or training category).
    /// </summary>
    public class CodeTypesConfigurationObject : ScriptableObject
    {
        [SerializeField]
        private CodeTypesConfiguration[] m_Definitions = new CodeTypesConfiguration[] { };

        public CodeTypesConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// The row of a category (by itemId); null when none.
        /// </summary>
        public CodeTypesConfiguration GetDefinition(string itemId)
        {
            foreach (CodeTypesConfiguration definition in m_Definitions)
            {
                if (!string.IsNullOrEmpty(definition.itemId) && definition.itemId == itemId)
                {
                    return definition;
                }
            }
            return null;
        }

        /// <summary>
        /// The row of a reward type (the one with no itemId); null when none.
        /// </summary>
        public CodeTypesConfiguration GetDefinition(CodeContentType codeType)
        {
            foreach (CodeTypesConfiguration definition in m_Definitions)
            {
                if (definition.codeType == codeType && string.IsNullOrEmpty(definition.itemId))
                {
                    return definition;
                }
            }
            return null;
        }
    }
}
