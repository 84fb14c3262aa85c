/*
 * ScriptableObject asset holding the time display rules; UIUXImpl loads it from a bundle and reads
 * the array through the internal getter.
 */
using LorriTra.DataModel.UIConfiguration;
using UnityEngine;

namespace LorriTra._UIUX
{
    public class UIUXConfigurationObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("TimeDisplay.uiux")]
        private TimeDisplayConfiguration[] m_TimeDisplayConfigurations = new TimeDisplayConfiguration[ 0 ];
        internal TimeDisplayConfiguration[] timeDisplayConfigurations {
            get {
                return m_TimeDisplayConfigurations;
            }
        }
    }
}
