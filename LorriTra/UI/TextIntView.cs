/*
 * Writes an int into the Text on the same object; Awake caches it, and updates draw only once
 * IsActive finds that cache set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows an int on its Text through m_Format.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class TextIntView : ValueViewBase<int>
    {
        [SerializeField]
        private string m_Format = "{0}";

        private Text m_Text;

        public override bool IsActive()
        {
            return base.IsActive() && m_Text;
        }

        public override void DoPerformUpdate()
        {
            // The value fills {0}; the format may add number specifiers or text.
            m_Text.text = string.Format(m_Format, value);
        }

        protected override void Awake()
        {
            base.Awake();
            m_Text = GetComponent<Text>();
        }
    }
}
