using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The button that launches an ad unit; its main text tells when the next ad can be watched.
    /// </summary>
    public class AdsUnitLauncher : MonoBehaviour
    {
        [SerializeField]
        private Text m_MainText;

        /// <summary>
        /// Sets the main text to the translation of locId filled with args.
        /// </summary>
        public void SetMainTextButton(string locId, string[] args)
        {
            m_MainText.text = I18N.Format(locId, args);
        }
    }
}
