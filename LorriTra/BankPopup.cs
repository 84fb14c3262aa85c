using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The bank's message popup: a message, a lower line, an icon state (wait, fail, success) and
    /// whether a tap closes it. Once a wait popup is on screen the purchase waiting on it goes to
    /// the store (InAppManager.BuyProductAfterWaitDisplayed).
    /// </summary>
    public class BankPopup : MonoBehaviour
    {
        public enum IconState
        {
            Wait,
            Fail,
            Success,
        }

        [SerializeField] private Text m_InfoText;
        [SerializeField] private Text m_InfoLowerText;
        [SerializeField] private Button m_Button;
        [SerializeField] private Animator m_Animator;
        [SerializeField] private string m_ShowTrigger = "Show";

        public InAppManager m_InAppManager;

        private bool m_Interactable;

        /// <summary>
        /// Shows the popup; the icon state is set as an Animator trigger of its name, and the show
        /// animation is skipped when asked.
        /// </summary>
        public void DisplayBankPopup(string info, string infoLower, bool interactable, bool skipAnimation, IconState icon, string productId)
        {
            m_Interactable = interactable;
            gameObject.SetActive(true);

            if (m_InfoText != null)
            {
                m_InfoText.text = info;
            }
            if (m_InfoLowerText != null)
            {
                m_InfoLowerText.text = infoLower;
            }
            if (m_Button != null)
            {
                m_Button.interactable = interactable;
            }
            if (m_Animator != null)
            {
                m_Animator.SetTrigger(icon.ToString());
                if (!skipAnimation)
                {
                    m_Animator.SetTrigger(m_ShowTrigger);
                }
            }

            StopAllCoroutines();
            if (icon == IconState.Wait)
            {
                StartCoroutine(OnWaitDisplayed());
            }
        }

        public void Hide()
        {
            StopAllCoroutines();
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The popup's button: a tap closes it when it is interactable.
        /// </summary>
        public void OnClick()
        {
            if (m_Interactable)
            {
                Hide();
            }
        }

        /// <summary>
        /// Waits the frame that puts the popup on screen, then lets the waiting purchase go on.
        /// </summary>
        private IEnumerator OnWaitDisplayed()
        {
            yield return null;
            if (m_InAppManager != null)
            {
                m_InAppManager.BuyProductAfterWaitDisplayed();
            }
        }
    }
}
