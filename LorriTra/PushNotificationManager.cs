namespace LorriTra
{
    /// <summary>
    /// The game's local notifications on the device (the native plugin behind LocalNotification).
    /// </summary>
    public class PushNotificationManager
    {
        private static PushNotificationManager m_Instance = null;

        public static PushNotificationManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new PushNotificationManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Cancels every notification the game scheduled; fromPlayer tells that the player turned
        /// notifications off, which is reported.
        /// </summary>
        public void CancelAllScheduledNotifications(bool fromPlayer)
        {
            LocalNotification.CancelAllNotifications();
            if (fromPlayer)
            {
                AppAnalytics.localNotificationsDisabled();
            }
        }

        /// <summary>
        /// Reports a notification of the session: opened tells that the player opened the game
        /// through it.
        /// </summary>
        public void SendAnalyticsEvent(string notificationId, bool opened)
        {
            AppAnalytics.localNotificationReceived(notificationId, LocalNotificationsCallbacks.currentSessionId, opened);
        }
    }
}
