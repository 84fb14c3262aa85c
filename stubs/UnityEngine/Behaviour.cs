// Stand-in for the Unity engine (UnityEngine.dll): Behaviour and MonoBehaviour. Not Unity's code.
using System.Collections;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        /// <summary>Changing it sends OnEnable/OnDisable to a MonoBehaviour whose GameObject is active.</summary>
        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour behaviour && IsAlive) Engine.Refresh(behaviour);
            }
        }

        public bool isActiveAndEnabled => IsAlive && m_Enabled && m_GameObject.activeInHierarchy;
    }

    /// <summary>Script base; its messages (Awake, OnEnable, Start, Update, ...) are found by reflection.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_EnableSent, m_Started;

        public Coroutine StartCoroutine(IEnumerator routine) => Scheduler.Start(this, routine);

        public void StopCoroutine(Coroutine routine) => Scheduler.Stop(routine);

        public void StopAllCoroutines() => Scheduler.StopAll(this);
    }
}
