/*
 * Reads the local-notification session id when the component starts and exposes it statically,
 * keeping it only when it is non-empty and not the default id; OnAction reports notification
 * actions to analytics.
 */
using UnityEngine;

namespace LorriTra
{
	public class LocalNotificationsCallbacks : MonoBehaviour
	{
		private static string m_CurrentSessionId;

		public static string currentSessionId
		{
			get
			{
				return m_CurrentSessionId;
			}
		}

		void Start()
		{
			m_CurrentSessionId = null;
			string localSessionId = LocalNotification.GetSessionId();
			// A null, empty or "default_session_id" value leaves currentSessionId null.
			if (localSessionId != null && localSessionId != string.Empty && localSessionId != "default_session_id")
			{
				m_CurrentSessionId = localSessionId;
			}

		}

		public void OnAction(string notificationId)
		{
			// Passes the notification id with true to PushNotificationManager's analytics event.
			PushNotificationManager.Instance.SendAnalyticsEvent(notificationId, true);
		}
	}
}
