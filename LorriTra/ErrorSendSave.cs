using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The error popup of a save upload, an item of the popup that sends the save. After the upload's
    /// answer it shows "no connection" when the request could not reach the server, "transfer failed"
    /// when the server refused the save or the file could not be read, and nothing on success. Its
    /// buttons hide it and hand back to the popup that owns it.
    /// </summary>
    public class ErrorSendSave : MonoBehaviour
    {
        private enum ErrorState
        {
            None,
            NoConnexion,
            TransferFailed
        }

        [SerializeField]
        private Text m_Message;

        [SerializeField]
        private string m_NoConnexionTrigger = "NoConnexion";

        [SerializeField]
        private string m_TransferFailedTrigger = "TransferFailed";

        private Action m_OnDismissNoConnexion;
        private Action m_OnDismissTransferFailed;
        private Action m_OnRetryNoConnexion;
        private Action m_OnRetryTransferFailed;
        private string m_NoConnexionMessage = string.Empty;
        private string m_SaveType = string.Empty;
        private ErrorState m_State = ErrorState.None;

        /// <summary>
        /// Sets what each button does (a null retry action: nothing to retry) and the no-connection
        /// text. displayNoConnexion shows the no-connection error at once (the caller already knows
        /// there is no internet); hide hides the popup until an upload fails.
        /// </summary>
        public void Init(Action onDismissNoConnexion, Action onDismissTransferFailed, Action onRetryNoConnexion, Action onRetryTransferFailed, string noConnexionMessage, string saveType, bool displayNoConnexion, bool hide)
        {
            m_OnDismissNoConnexion = onDismissNoConnexion;
            m_OnDismissTransferFailed = onDismissTransferFailed;
            m_OnRetryNoConnexion = onRetryNoConnexion;
            m_OnRetryTransferFailed = onRetryTransferFailed;
            m_NoConnexionMessage = noConnexionMessage;
            m_SaveType = saveType;
            m_State = ErrorState.None;

            if (hide)
            {
                gameObject.SetActive(false);
            }
            if (displayNoConnexion)
            {
                Display(ErrorState.NoConnexion);
            }
        }

        /// <summary>
        /// The upload's answer (a DorrobexServerManager.RequestCallback): a transport error shows
        /// "no connection"; a refusal, or no request at all (the local file could not be read), shows
        /// "transfer failed".
        /// </summary>
        public void SetStateAfterCallbackSendSave(WWW result, bool success, string content)
        {
            if (success)
            {
                m_State = ErrorState.None;
                return;
            }

            Debug.LogError("ErrorSendSave> " + m_SaveType + " save upload failed: " + content);
            if (result != null && result.error != null)
            {
                Display(ErrorState.NoConnexion);
            }
            else
            {
                Display(ErrorState.TransferFailed);
            }
        }

        public void OnClickDismiss()
        {
            Action action = m_State == ErrorState.NoConnexion ? m_OnDismissNoConnexion : m_OnDismissTransferFailed;
            Hide();
            if (action != null)
            {
                action();
            }
        }

        public void OnClickRetry()
        {
            Action action = m_State == ErrorState.NoConnexion ? m_OnRetryNoConnexion : m_OnRetryTransferFailed;
            Hide();
            if (action != null)
            {
                action();
            }
        }

        private void Display(ErrorState state)
        {
            m_State = state;
            gameObject.SetActive(true);
            if (state == ErrorState.NoConnexion && m_Message != null)
            {
                m_Message.text = m_NoConnexionMessage;
            }
            Animator animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetTrigger(state == ErrorState.NoConnexion ? m_NoConnexionTrigger : m_TransferFailedTrigger);
            }
        }

        private void Hide()
        {
            m_State = ErrorState.None;
            gameObject.SetActive(false);
        }
    }
}
