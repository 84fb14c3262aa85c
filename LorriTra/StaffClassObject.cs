/*
 * Asset storing the hireable coach rows; definitions returns the stored array itself, so edits
 * made through it change the asset's data.
 */
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The coaches that can be hired.
    /// </summary>
    public class StaffClassObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.StaffClass[] m_Definitions = new DataModel.StaffClass[] { };

        public DataModel.StaffClass[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
