namespace LorriTra.DataModel
{
    /// <summary>
    /// Screen zone an in-game notification badge belongs to; Invalid (negative) means none.
    /// </summary>
    public enum InGameNotificationZoneType
    {
        Invalid = -1,
        SettingsFacebookLogin = 0,
        SettingsFacebookLogout = 1,
        NOTIFICATION_SETTINGS_GAME_OPTIONS = 2,
        NOTIFICATION_SETTINGS_GAME_SAVE = 3,
        NOTIFICATION_SETTINGS_CUSTOMER_SUPPORT = 4,
        NOTIFICATION_DATA_PRIVACY_POLICY_SETTINGS = 5,
    }
}
