using LorriTra._Scheduler;
using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// A value view of two values: value and value2, each scheduling an update when set.
    /// </summary>
    public abstract class ValueViewBase<T1, T2> : ValueViewBase<T1>
    {
        [SerializeField]
        private T2 m_Value2;

        public T2 value2
        {
            get { return m_Value2; }
            set
            {
                m_Value2 = value;
                Scheduler.Schedule(this);
            }
        }
    }
}
