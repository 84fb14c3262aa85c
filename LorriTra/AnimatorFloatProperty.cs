/*
 * Forwards a float to a named Animator parameter; unlike the bool variant, it does nothing while
 * the Animator is missing, inactive or disabled.
 */
using UnityEngine;

namespace LorriTra
{
    [System.Obsolete( "Use AnimatorFloatView instead" )]
    public class AnimatorFloatProperty : MonoBehaviour
    {
        [SerializeField]
        private Animator m_Animator = null;

        [SerializeField]
        private string m_PropertyName = null;

        #region Public Interface

        public void SetValue(float value)
        {
            if(m_Animator != null && m_Animator.isActiveAndEnabled)
            {
                // Nothing is queued, so a value sent while the Animator is disabled is lost.
                m_Animator.SetFloat( m_PropertyName, value );
            }
        }
        #endregion
    }
}
