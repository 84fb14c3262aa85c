using LorriTra._Router;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// A screen or popup whose Animator plays its show and dismiss transitions.
    /// </summary>
    public class BaseAnimatorAppFlowView : MonoBehaviour
    {
        [SerializeField]
        protected string m_AnimatorTriggerProperty_Show = "Show";

        [SerializeField]
        protected string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        private Animator m_Animator;

        public Animator animator
        {
            get
            {
                return m_Animator != null ? m_Animator : m_Animator = GetComponent<Animator>();
            }
        }

        /// <summary>
        /// The flow that opened this view (null for a view shown directly).
        /// </summary>
        public AppFlow owner { get; set; }

        /// <summary>
        /// Activates the view and fires the show trigger.
        /// </summary>
        public virtual void Show()
        {
            gameObject.SetActive(true);
            if (animator)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
                animator.SetTrigger(m_AnimatorTriggerProperty_Show);
            }
        }

        /// <summary>
        /// Fires the dismiss trigger.
        /// </summary>
        public virtual void DismissView()
        {
            if (animator)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
                animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }
        }

        /// <summary>
        /// Asks the owning flow to dismiss this view; a view without owner dismisses itself.
        /// </summary>
        public void Dismiss()
        {
            if (owner != null)
            {
                owner.Dismiss();
            }
            else
            {
                DismissView();
            }
        }
    }
}
