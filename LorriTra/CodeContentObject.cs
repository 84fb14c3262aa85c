using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Configuration of the code rewards: the texts of each reward kind, the tactic levels by rank and
    /// where the code field shows.
    /// </summary>
    public class CodeContentObject : ScriptableObject
    {
        [SerializeField]
        private CodeTypesConfigurationObject m_CodeTypesConfiguration;

        [SerializeField]
        private TacticsByRankObject m_TacticsByRankObject;

        [SerializeField]
        private CodeContentDisplayObject m_CodeContentDisplayObject;

        public CodeTypesConfigurationObject codeTypesConfiguration
        {
            get
            {
                return m_CodeTypesConfiguration;
            }
        }

        public TacticsByRankObject tacticsByRankObject
        {
            get
            {
                return m_TacticsByRankObject;
            }
        }

        public CodeContentDisplayObject codeContentDisplayObject
        {
            get
            {
                return m_CodeContentDisplayObject;
            }
        }
    }
}
