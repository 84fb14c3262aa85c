// Stand-in for the Unity engine (UnityEngine.dll): UnityAction delegates and UnityEvents with runtime listeners. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal List<Delegate> m_Listeners = new List<Delegate>();

        public void RemoveAllListeners() => m_Listeners.Clear();

        /// <summary>Listeners in call order, copied so a listener may add or remove listeners.</summary>
        internal IEnumerable<T> Listeners<T>() => m_Listeners.ToArray().Cast<T>();

        /// <summary>The copy a cloned object gets: same event type, no listeners (listeners are added at run time).</summary>
        internal UnityEventBase CloneWithoutListeners()
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.m_Listeners = new List<Delegate>();
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => m_Listeners.Add(call);
        public void RemoveListener(UnityAction call) => m_Listeners.Remove(call);

        public void Invoke()
        {
            foreach (var call in Listeners<UnityAction>()) call();
        }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => m_Listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => m_Listeners.Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in Listeners<UnityAction<T0>>()) call(arg0);
        }
    }

    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => m_Listeners.Add(call);
        public void RemoveListener(UnityAction<T0, T1> call) => m_Listeners.Remove(call);

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (var call in Listeners<UnityAction<T0, T1>>()) call(arg0, arg1);
        }
    }
}
