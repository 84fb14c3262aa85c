using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The tournament categories' configuration, one row a category.
    /// </summary>
    public class TournamentCategoryObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.TournamentCategory[] m_Definitions = new DataModel.TournamentCategory[] { };

        public DataModel.TournamentCategory[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
