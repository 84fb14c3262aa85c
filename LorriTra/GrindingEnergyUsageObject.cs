/*
 * Holds the rows imported from the GrindingEnergyUsage CSV table; the property returns the stored
 * array itself, so callers share and can change its elements.
 */
using UnityEngine;

namespace LorriTra
{
    public class GrindingEnergyUsageObject : ScriptableObject
    {

        [CSVImporter("GrindingEnergyUsage")]
        [SerializeField]
        private DataModel.GrindingEnergyUsageDefinition[] m_Definitions = new DataModel.GrindingEnergyUsageDefinition[]{};

        public DataModel.GrindingEnergyUsageDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }


    }
}
