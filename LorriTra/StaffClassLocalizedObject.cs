using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The per-country identities of in-app-purchase coaches.
    /// </summary>
    public class StaffClassLocalizedObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.StaffClassLocalized[] m_Definitions = new DataModel.StaffClassLocalized[] { };

        /// <summary>
        /// The identity of the coach for players of that country; null when it has none there.
        /// </summary>
        public DataModel.StaffClassLocalized GetStaffClassLocalizedObjectByLocalizationAndStaff(string countryCode, string staffClassId)
        {
            foreach (DataModel.StaffClassLocalized row in m_Definitions)
            {
                if (row.localization == countryCode && row.staffClassId == staffClassId)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
