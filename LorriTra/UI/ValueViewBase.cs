using LorriTra._Scheduler;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    /// <summary>
    /// A view of one value: setting value schedules one update, and the update redraws the view
    /// (DoPerformUpdate) only while the view is active. A value set while inactive is drawn by
    /// the next update that runs while active; each enable schedules one.
    /// </summary>
    public abstract class ValueViewBase<T> : UIBehaviour, IUpdatable, IValueView<T>
    {
        [SerializeField]
        private T m_Value;

        public T value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// The value as an object, for callers that do not know T; setting casts to T.
        /// </summary>
        public virtual object data
        {
            get { return value; }
            set { this.value = (T)value; }
        }

        public void PerformUpdate()
        {
            if (IsActive())
            {
                DoPerformUpdate();
            }
        }

        /// <summary>
        /// Draws the current value.
        /// </summary>
        public abstract void DoPerformUpdate();

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Start()
        {
            base.Start();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Scheduler.Schedule(this);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
