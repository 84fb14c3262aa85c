using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Owns a full-screen black filter that covers the UI during long operations. Initialize hides
    /// the filter if the scene left it active.
    /// </summary>
    public class ParentBlackScreenManager : MonoBehaviour
    {
        [SerializeField]
        protected BaseAnimatorAppFlowView m_BlackFilter;

        protected bool m_Initialized = false;

        protected void Initialize()
        {
            m_Initialized = true;

            if (m_BlackFilter != null && m_BlackFilter.gameObject.activeSelf)
            {
                m_BlackFilter.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the filter, then calls onDisplayed (may be null).
        /// </summary>
        public void DisplayBlackFilter(Action onDisplayed)
        {
            if (m_BlackFilter != null)
            {
                m_BlackFilter.Show();
            }
            if (onDisplayed != null)
            {
                onDisplayed();
            }
        }

        public void HideBlackFilter()
        {
            if (m_BlackFilter != null)
            {
                m_BlackFilter.DismissView();
                m_BlackFilter.gameObject.SetActive(false);
            }
        }
    }
}
