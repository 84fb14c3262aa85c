namespace LorriTra
{
    /// <summary>
    /// The ids of the GlobalEvents the game pushes, with the argument each carries.
    /// </summary>
    public static class GlobalEventsIds
    {
        /// <summary>string: the new language id.</summary>
        public const string GEVENT_LANGUAGE_CHANGED = "GEVENT_LANGUAGE_CHANGED";
        /// <summary>int.</summary>
        public const string GEVENT_PLAYER_HC_SC_CHANGED = "GEVENT_PLAYER_HC_SC_CHANGED";
        /// <summary>string: the product id.</summary>
        public const string GEVENT_PURCHASE_COMPLETE = "GEVENT_PURCHASE_COMPLETE";
        /// <summary>bool.</summary>
        public const string GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE = "GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE";
        /// <summary>bool.</summary>
        public const string GEVENT_TRAINING_COMPLETE = "GEVENT_TRAINING_COMPLETE";
        /// <summary>bool: whether the ad's reward was earned.</summary>
        public const string GEVENT_ADS_UNIT = "GEVENT_ADS_UNIT";
        /// <summary>FacebookManager.</summary>
        public const string GEVENT_FACEBOOK_USER_INFO_UPDATED = "GEVENT_FACEBOOK_USER_INFO_UPDATED";
        /// <summary>bool.</summary>
        public const string GEVENT_ICLOUD_SAVE_RESTORED = "GEVENT_ICLOUD_SAVE_RESTORED";
        /// <summary>bool.</summary>
        public const string GEVENT_REFRESH_FACEBOOK_SETTINGS = "GEVENT_REFRESH_FACEBOOK_SETTINGS";
        /// <summary>bool.</summary>
        public const string GEVENT_RV_FETCHED = "GEVENT_RV_FETCHED";
        /// <summary>bool: whether the save succeeded.</summary>
        public const string GEVENT_SAVE_END = "GEVENT_SAVE_END";
    }
}
