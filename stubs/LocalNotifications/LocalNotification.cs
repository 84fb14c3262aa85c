// Stand-in for the native local-notification plugin (the device's notification scheduler). Not a vendor's code, no
// device reached: cancelling every scheduled notification is counted, and the session id is the one a setting names
// (as when the app was opened by tapping a notification).

/// <summary>The bridge to the device's local notifications.</summary>
public static class LocalNotification
{
    public const string DefaultSessionId = "default_session_id";

    /// <summary>The session id the device hands the app; the placeholder when it was not opened by a notification.</summary>
    public static string sessionId { get; set; } = DefaultSessionId;

    /// <summary>How many times every scheduled notification was cancelled.</summary>
    public static int cancelAllCount { get; set; }

    public static void Reset()
    {
        sessionId = DefaultSessionId;
        cancelAllCount = 0;
    }

    public static string GetSessionId() => sessionId;

    public static void CancelAllNotifications()
    {
        cancelAllCount++;
    }
}
