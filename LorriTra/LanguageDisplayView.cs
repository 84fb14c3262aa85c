using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Shows one language: its name, written in that language, and its flag.
    /// </summary>
    public class LanguageDisplayView : MonoBehaviour
    {
        [SerializeField]
        private Text m_Name;

        [SerializeField]
        private Image m_Flag;

        public void SetFlagAndTraducedName(string name, string flagId)
        {
            if (m_Name != null)
            {
                m_Name.text = name;
            }
            if (m_Flag != null)
            {
                m_Flag.sprite = Sprites.GetSprite(flagId);
            }
        }
    }
}
