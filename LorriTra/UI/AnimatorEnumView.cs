/*
 * Writes an enum value, as its integer, into an int parameter of the Animator on the same object,
 * which Awake caches for IsActive and DoPerformUpdate.
 */
using System;
using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows an enum value as an int parameter of its Animator.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class AnimatorEnumView<T> : ValueViewBase<T> where T : struct, IConvertible
    {
        [SerializeField]
        private string m_AnimatorIntProperty = "Value";

        private Animator m_Animator;

        public override bool IsActive()
        {
            return base.IsActive() && m_Animator;
        }

        public override void DoPerformUpdate()
        {
            // The parameter gets the enum's underlying number: a member declared as 2 sets it to
            // 2.
            m_Animator.SetInteger(m_AnimatorIntProperty, value.ToInt32(null));
        }

        protected override void Awake()
        {
            base.Awake();
            m_Animator = GetComponent<Animator>();
        }
    }
}
