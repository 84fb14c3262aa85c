/*
 * Displays one number in the sibling Text through a format string. Both setters store into the
 * same float and hand the component to Scheduler.Schedule, and PerformUpdate writes the formatted
 * value. PerformUpdate does nothing until Awake has found the Text and the component is active.
 */
using LorriTra._Scheduler;
using LorriTra;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    [Obsolete("Use TextIntView instead")]
    public class NumberText : UIBehaviour, IUpdatable
    {
        public float floatValue
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// Shares m_Value with floatValue. The getter truncates toward zero, so a stored 3.9 reads
        /// as 3.
        /// </summary>
        public int intValue
        {
            get
            {
                return (int)m_Value;
            }
            set
            {
                m_Value = value;
                Scheduler.Schedule(this);
            }
        }

        [SerializeField]
        private string  m_Format    = "{0}";

        private Text    m_Text;
        private float   m_Value;

        public override bool IsActive()
        {
            return base.IsActive() && m_Text;
        }

        public void PerformUpdate()
        {
            if(!IsActive())
            {
                return;
            }

            // The float is always formatted, even when it was set through intValue, so the format
            // string sees a float argument.
            string newFormatedValue = string.Format(m_Format, floatValue);
            m_Text.text = newFormatedValue;
        }

        protected override void Awake()
        {
            base.Awake();

            m_Text = GetComponent<Text>();
        }
    }
}
