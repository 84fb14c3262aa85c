using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows a value as the first argument of the translated format of its I18NText.
    /// </summary>
    [RequireComponent(typeof(I18NText))]
    public class I18NTextValueView<T> : ValueViewBase<T>
    {
        private I18NText m_I18NText;

        public override bool IsActive()
        {
            return base.IsActive() && m_I18NText;
        }

        public override void DoPerformUpdate()
        {
            m_I18NText.arg0 = value;
            m_I18NText.PerformUpdate();
        }

        protected override void Awake()
        {
            base.Awake();
            m_I18NText = GetComponent<I18NText>();
        }
    }
}
