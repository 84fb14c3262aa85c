using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Counts down a TimeLimit: the fill shows the part of the window left and the text the time
    /// left (hours:mm:ss). Each second it fires the tick event, and once the end is reached the
    /// end event (once per value). Times are UTC unless UseLocalTime is set.
    /// </summary>
    public class TimeLimitProgressBar : ValueViewBase<TimeLimit>
    {
        [SerializeField]
        private Image m_Fill;

        [SerializeField]
        private Text m_RemainingTimeText;

        [SerializeField]
        private UnityEvent m_OnTick = new UnityEvent();

        [SerializeField]
        private UnityEvent m_OnEnd = new UnityEvent();

        private bool m_UseLocalTime;
        private bool m_Ended;
        private long m_LastTickSecond = long.MinValue;
        private TimeLimit m_ShownLimit;

        /// <summary>
        /// True when the window's dates are local times.
        /// </summary>
        public bool UseLocalTime
        {
            get { return m_UseLocalTime; }
            set { m_UseLocalTime = value; }
        }

        public override void DoPerformUpdate()
        {
            if (!m_ShownLimit.Equals(value))
            {
                m_ShownLimit = value;
                m_Ended = false;
                m_LastTickSecond = long.MinValue;
            }
            if (m_Ended || value.endDate == default(DateTime))
            {
                return;
            }

            DateTime now = m_UseLocalTime ? DateTime.Now : DateTime.UtcNow;
            TimeSpan remaining = value.endDate - now;
            if (remaining < TimeSpan.Zero)
            {
                remaining = TimeSpan.Zero;
            }
            double window = (value.endDate - value.startDate).TotalSeconds;

            if (m_Fill)
            {
                m_Fill.fillAmount = window > 0 ? Mathf.Clamp01((float)(remaining.TotalSeconds / window)) : 0f;
            }
            if (m_RemainingTimeText)
            {
                m_RemainingTimeText.text = string.Format("{0}:{1:00}:{2:00}", (long)remaining.TotalHours, remaining.Minutes, remaining.Seconds);
            }

            if (remaining == TimeSpan.Zero)
            {
                m_Ended = true;
                m_OnEnd.Invoke();
            }
            else if ((long)remaining.TotalSeconds != m_LastTickSecond)
            {
                m_LastTickSecond = (long)remaining.TotalSeconds;
                m_OnTick.Invoke();
            }
        }

        private void Update()
        {
            PerformUpdate();
        }
    }
}
