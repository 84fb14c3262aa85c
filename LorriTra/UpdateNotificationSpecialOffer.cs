using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// The special-offer badge of a bank button: shown with the number of live offers, hidden when
    /// there is none.
    /// </summary>
    public class UpdateNotificationSpecialOffer : MonoBehaviour
    {
        [SerializeField] private GameObject m_Notification;
        [SerializeField] private Text m_NotificationText;

        public void UpdateNotification()
        {
            int count = SpecialOfferManager.Instance.GetIngameNotificationCount();
            if (m_Notification != null)
            {
                m_Notification.SetActive(count > 0);
            }
            if (m_NotificationText != null && count > 0)
            {
                m_NotificationText.text = count.ToString();
            }
        }
    }
}
