using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// How each court surface is drawn, one row a surface.
    /// </summary>
    public class TournamentSurfaceSkinObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.TournamentSurfaceSkin[] m_Definitions = new DataModel.TournamentSurfaceSkin[] { };

        public DataModel.TournamentSurfaceSkin[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
