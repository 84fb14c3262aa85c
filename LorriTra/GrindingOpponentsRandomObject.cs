/*
 * Asset holding the rows imported from the GrindingOpponentsRandom CSV table, exposed unchanged
 * through a read-only definitions property.
 */
using UnityEngine;

namespace LorriTra
{
    public class GrindingOpponentsRandomObject : ScriptableObject
    {
        [CSVImporter("GrindingOpponentsRandom")]
        [SerializeField]
        private DataModel.GrindingOpponentsRandomDefinition[] m_Definitions = new DataModel.GrindingOpponentsRandomDefinition[]{};

        public DataModel.GrindingOpponentsRandomDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
