/*
 * Copies a bool value into a bool parameter of the Animator on the same object, which Awake finds
 * and caches for IsActive and DoPerformUpdate.
 */
using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows a bool as a bool parameter of its Animator.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class AnimatorBoolView : ValueViewBase<bool>
    {
        [SerializeField]
        private string m_AnimatorBoolProperty = "IsOn";

        private Animator m_Animator;

        public override bool IsActive()
        {
            // False until Awake has cached the Animator, and again once that Animator is
            // destroyed.
            return base.IsActive() && m_Animator;
        }

        public override void DoPerformUpdate()
        {
            m_Animator.SetBool(m_AnimatorBoolProperty, value);
        }

        protected override void Awake()
        {
            base.Awake();
            m_Animator = GetComponent<Animator>();
        }
    }
}
