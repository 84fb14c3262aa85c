/*
 * Writes a TimeSpan into the Text on the same object, formatted by UIUX.TimeSpanToSmartString for
 * the chosen display context; Awake caches the Text and IsActive holds updates back until it is
 * set.
 */
using System;
using LorriTra.DataModel.UIConfiguration;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows a TimeSpan on its Text through UIUX.TimeSpanToSmartString in m_Context.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class TextTimeSpanView : ValueViewBase<TimeSpan>
    {
        /// <summary>
        /// Selects which display rules the formatter applies; defaults to OTHER.
        /// </summary>
        [SerializeField]
        private TimeDisplayConfiguration.Context m_Context = TimeDisplayConfiguration.Context.OTHER;

        private Text m_Text;

        public override bool IsActive()
        {
            return base.IsActive() && m_Text;
        }

        public override void DoPerformUpdate()
        {
            m_Text.text = UIUX.TimeSpanToSmartString(value, m_Context);
        }

        protected override void Awake()
        {
            base.Awake();
            m_Text = GetComponent<Text>();
        }
    }
}
