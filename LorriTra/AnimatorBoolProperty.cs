/*
 * Forwards a bool to a named Animator parameter and switches the Animator on first; it is marked
 * obsolete, so every use raises a compiler warning.
 */
using UnityEngine;

namespace LorriTra
{
    [System.Obsolete( "Use AnimatorBoolView instead" )]
    public class AnimatorBoolProperty : MonoBehaviour
    {
        [SerializeField]
        private Animator m_Animator = null;

        [SerializeField]
        private string m_PropertyName = null;

        #region Public Interface

        public void SetValue(bool value)
        {
            if(m_Animator)
            {
                // Enabling first means a value sent while the Animator was disabled still applies,
                // unlike the float and int variants.
                m_Animator.enabled = true;
                m_Animator.SetBool( m_PropertyName, value );
            }
        }
        #endregion
    }
}
