using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The match simulation speed choice: the screen that holds it hands it the text that explains
    /// the speeds and the source its choices are reported from.
    /// </summary>
    public class MatchSpeedChoiceContainer : MonoBehaviour
    {
        private Text m_DetailText;

        private string m_Source = string.Empty;

        public string source
        {
            get
            {
                return m_Source;
            }
        }

        /// <summary>
        /// With showDetail, the detail text explains the speeds (from the speed choice
        /// configuration); otherwise it is left as it is.
        /// </summary>
        public void Initialize(bool showDetail, Text detailText, string source)
        {
            m_DetailText = detailText;
            m_Source = source;
            if (showDetail && m_DetailText != null && GameConfiguration.matchSimulationSpeedChoiceObject != null)
            {
                m_DetailText.text = I18N.GetFormat(GameConfiguration.matchSimulationSpeedChoiceObject.detailTextId);
            }
        }
    }
}
