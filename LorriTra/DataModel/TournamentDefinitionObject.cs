using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The tournament calendar of one season: one definition a tournament, each in its week.
    /// </summary>
    public class TournamentDefinitionObject : ScriptableObject
    {
        [SerializeField]
        private int m_SeasonNumber;

        [SerializeField]
        private TournamentDefinition[] m_Definitions = new TournamentDefinition[] { };

        public int seasonNumber
        {
            get
            {
                return m_SeasonNumber;
            }
        }

        public TournamentDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
