/*
 * Shows a localized string in the sibling Text component, built by I18N.Format from formatId and
 * up to five arguments. Setting formatId, Start and OnEnable each schedule a refresh, and
 * PerformUpdate writes the result into the Text.
 */
using LorriTra._Scheduler;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    public class I18NText : UIBehaviour, IUpdatable
    {
        /// <summary>
        /// Holds the five format arguments. The hash adds the base struct hash to each argument's
        /// hash, counting null as 0.
        /// </summary>
        private struct ArgFormat
        {
            public object arg0, arg1, arg2, arg3, arg4;
            public override int GetHashCode()
            {
                return base.GetHashCode() +
                    (arg0 != null ? arg0.GetHashCode() : 0) +
                    (arg1 != null ? arg1.GetHashCode() : 0) +
                    (arg2 != null ? arg2.GetHashCode() : 0) +
                    (arg3 != null ? arg3.GetHashCode() : 0) +
                    (arg4 != null ? arg4.GetHashCode() : 0);
            }
        }

        [SerializeField]
        private string m_FormatId = string.Empty;
        private Text m_Text;

        private ArgFormat m_ArgFormat = new ArgFormat();
        private bool m_ForceUpdate;

        public string formatId
        {
            get { return m_FormatId; }
            set
            {
                m_FormatId = value;
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// The argument setters, here and below including SetArg0 to SetArg4, only store the value.
        /// Call ScheduleUpdate afterwards so the text is rebuilt.
        /// </summary>
        public object arg0
        {
            get { return m_ArgFormat.arg0; }
            set { m_ArgFormat.arg0 = value; }
        }

        public object arg1
        {
            get { return m_ArgFormat.arg1; }
            set { m_ArgFormat.arg1 = value; }
        }

        public object arg2
        {
            get { return m_ArgFormat.arg2; }
            set { m_ArgFormat.arg2 = value; }
        }

        public object arg3
        {
            get { return m_ArgFormat.arg3; }
            set { m_ArgFormat.arg3 = value; }
        }

        public object arg4
        {
            get { return m_ArgFormat.arg4; }
            set { m_ArgFormat.arg4 = value; }
        }

        public void SetArg0(float value)
        {
            m_ArgFormat.arg0 = value;
        }

        public void SetArg1(float value)
        {
            m_ArgFormat.arg1 = value;
        }

        public void SetArg2(float value)
        {
            m_ArgFormat.arg2 = value;
        }

        public void SetArg3(float value)
        {
            m_ArgFormat.arg3 = value;
        }

        public void SetArg4(float value)
        {
            m_ArgFormat.arg4 = value;
        }

        public override bool IsActive()
        {
            return base.IsActive() && m_Text;
        }

        public void ScheduleUpdate() { Scheduler.Schedule(this); }

        /// <summary>
        /// The flag is kept in a field, so a later PerformUpdate() with no argument reuses the last
        /// value passed here.
        /// </summary>
        public void PerformUpdate(bool forceUpdate)
        {
            m_ForceUpdate = forceUpdate;
            PerformUpdate();
        }

        public void PerformUpdate()
        {
            // A forced update skips the active check but still needs the Text.
            if (m_ForceUpdate)
            {
                if (m_Text == null) { return; }
            }
            else if (!IsActive()) { return; }

            if (string.IsNullOrEmpty(m_FormatId))
            {
                // This is overwritten just below by the Format result for the empty key.
                m_Text.text = string.Empty;
            }

            string value = I18N.Format(m_FormatId, m_ArgFormat.arg0, m_ArgFormat.arg1,
                                       m_ArgFormat.arg2, m_ArgFormat.arg3, m_ArgFormat.arg4);
            // With no I18N instance registered, Format returns null and null is assigned.
            m_Text.text = value;
        }
       
        protected override void Awake()
        {
            base.Awake();
            m_Text = GetComponent<Text>();
            // Disables the component when no Text is found, and IsActive then also reports false.
            enabled = m_Text;
        }

        protected override void Start()
        {
            base.Start();
            Scheduler.Schedule(this);
        }

        protected override void OnEnable()
        {
            Scheduler.Schedule(this);
        }
    }
}
