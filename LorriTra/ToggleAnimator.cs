/*
 * Mirrors a Toggle's on/off state into a bool parameter of an Animator on the same GameObject. It
 * subscribes to the Toggle while enabled, pushes the current state at once on enable, and
 * unsubscribes on disable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    [RequireComponent(typeof(Animator))]
    [RequireComponent(typeof(Toggle))]
    public class ToggleAnimator : MonoBehaviour
    {
        private Animator m_Animator;
        private Animator animator {
            get {
                // Fetches and caches the Animator lazily, fetching it again if the cached
                // reference is null or destroyed.
                return m_Animator != null && !m_Animator.Equals(null) ? m_Animator : m_Animator = GetComponent<Animator>();
            }
        }

        private Toggle m_Toggle;
        private Toggle toggle {
            get {
                return m_Toggle != null && !m_Toggle.Equals(null) ? m_Toggle : m_Toggle = GetComponent<Toggle>();
            }
        }

        [SerializeField]
        private string m_AnimatorBoolProperty_IsOn = "IsOn";

        #region MonoBehaviour

        private void OnEnable()
        {
            if(toggle)
            {
                toggle.onValueChanged.AddListener(OnValueChanged);
                // Syncs at once, because the Toggle may have changed while this component was
                // disabled and no event would replay that change.
                OnValueChanged(toggle.isOn);
            }
        }

        private void OnDisable()
        {
            if(toggle)
            {
                // Removing the listener here keeps a later re-enable from adding a second one.
                toggle.onValueChanged.RemoveListener(OnValueChanged);
            }
        }
       
#endregion

        private void OnValueChanged(bool isOn)
        {
            // A change made while the Animator is inactive is dropped, but OnEnable resyncs the
            // current state.
            if(animator && animator.isActiveAndEnabled)
            {
                animator.SetBool(m_AnimatorBoolProperty_IsOn, isOn);
            }
        }
    }
}
