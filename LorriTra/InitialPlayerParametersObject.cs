using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Starting parameters of a new player, one row.
    /// </summary>
    public class InitialPlayerParametersObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.InitialPlayerParameters[] m_Definitions = new DataModel.InitialPlayerParameters[] { };

        public DataModel.InitialPlayerParameters[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
