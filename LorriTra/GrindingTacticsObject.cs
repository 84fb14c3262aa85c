/*
 * Asset holding the rows imported from the GrindingTacticsUse CSV table and exposing that array
 * through definitions.
 */
using UnityEngine;

namespace LorriTra
{
    public class GrindingTacticsObject : ScriptableObject
    {
        [CSVImporter("GrindingTacticsUse")]
        [SerializeField]
        private DataModel.GrindingTactics[] m_Definitions = new DataModel.GrindingTactics[] { };

        public DataModel.GrindingTactics[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
