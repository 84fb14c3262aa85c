using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Queues Animator triggers and fires them in LateUpdate, after every script has run, in the
    /// order they were set; a trigger set while the Animator is inactive waits in the queue.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class LateUpdateAnimatorTrigger : MonoBehaviour
    {
        private readonly List<string> m_Pending = new List<string>();
        private Animator m_Animator;

        private Animator animator
        {
            get { return m_Animator != null ? m_Animator : m_Animator = GetComponent<Animator>(); }
        }

        public void SetTrigger(string trigger)
        {
            m_Pending.Add(trigger);
        }

        /// <summary>
        /// Drops the trigger from the queue if it waits there, otherwise resets it on the Animator.
        /// </summary>
        public void ResetOrRemoveTrigger(string trigger)
        {
            if (!m_Pending.Remove(trigger) && animator)
            {
                animator.ResetTrigger(trigger);
            }
        }

        private void LateUpdate()
        {
            if (m_Pending.Count == 0 || !animator || !animator.isActiveAndEnabled)
            {
                return;
            }
            foreach (string trigger in m_Pending)
            {
                animator.SetTrigger(trigger);
            }
            m_Pending.Clear();
        }
    }
}
