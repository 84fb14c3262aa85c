using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Data kept for the whole session (not saved), on one object of the boot scene; plain objects
    /// run their coroutines on it.
    /// </summary>
    public class PersistentData : MonoBehaviour
    {
        /// <summary>
        /// A practice partner offered to the player: the opponent, the effort (an index in
        /// GameConfiguration.grindingEnergyUsage), the surface and the rewards.
        /// </summary>
        public class GrindingOpponent
        {
            public DataModel.PlayerProfile OpponentProfile;
            public int EnergyLossIndex;
            public string TrainingSurfaceId = string.Empty;
            public int RewardVictorySC;
            public int RewardDefeatSC;
            public int RewardXP;
        }

        /// <summary>
        /// What the tennis club shows a friend doing.
        /// </summary>
        public enum TennisClubAction
        {
            GetGift,
            Encourage,
            LeaveMessage
        }

        private static PersistentData m_Instance = null;

        public static PersistentData Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// The practice partners offered; GrindingPlayerIndex is the one chosen.
        /// </summary>
        public List<GrindingOpponent> GrindingPartners = new List<GrindingOpponent>();

        public int GrindingPlayerIndex = -1;

        /// <summary>
        /// Ids of the partners whose special one-match deal was already announced.
        /// </summary>
        public List<string> LastGrindingOpponent = new List<string>();

        public bool GrindingMatchStarted = false;

        public bool worldMapNeedToBeReloaded = false;

        /// <summary>
        /// Whether the persistent sprites still have to be downloaded (set when the live-ops data
        /// names a bundle not downloaded yet; cleared once it is).
        /// </summary>
        public bool MustDownloadPersistentSprites = false;

        /// <summary>
        /// Whether the settings' code area was checked against the segmentation this session, and
        /// the answer; ShouldForceDisplayCode shows it anyway in a debug build.
        /// </summary>
        public bool codeContentAreaInitialized = false;

        public bool isCodeAreaActive = false;

        public bool ShouldForceDisplayCode = false;

        /// <summary>
        /// A restoration of store purchases asked this session, where from, and the store's
        /// platform.
        /// </summary>
        public bool StorePurchaseRestorationStarted = false;

        public string StorePurchaseRestorationTriggerSource = string.Empty;

        public string StorePurchaseRestorationPlatform = "GooglePlay";

        /// <summary>
        /// The settings tab open (None while the settings screen is closed).
        /// </summary>
        public SettingsTab currentSettingsTab = SettingsTab.None;

        /// <summary>
        /// The consent popup asked for (a GDPRPopupsObject id: ID_POPUP_FACEBOOK or ID_POPUP_HELPSHIFT),
        /// the screen that asked, whether it was opened from a flow (closing it then routes back to the
        /// page before it), and what runs once the consent is saved. Set by
        /// PlayerHelpers.GoToGDPRPopupIfNecessary before the popup opens.
        /// </summary>
        public static int GDPRPopupState = GDPRPopupsObject.ID_POPUP_FACEBOOK;
        public static AppAnalytics.ScreenName GDPRComeFromScreen;
        public static bool GDPRComeFromFlow = false;
        public static System.Action GDPRNextAction;

        /// <summary>
        /// Debug builds: every purchase is treated as refused by the receipt check.
        /// </summary>
        public bool m_ForceInvalidIAP = false;

        /// <summary>
        /// PlayerPrefs key of the products bought (or restored) while the first-time steps were not
        /// done, kept outside the save.
        /// </summary>
        public string KeyPlayerPrefExternalPurchaseRestoredFTUE = "EXTERNAL_PURCHASE_RESTORED_FTUE";

        /// <summary>
        /// The server's time at the last answer to a time request (UTC); MinValue until one came.
        /// </summary>
        public DateTime LastServerTime = DateTime.MinValue;

        /// <summary>
        /// A device that uses the test servers.
        /// </summary>
        public bool m_IsTestDevice = false;

        /// <summary>
        /// The cloud save is looked for after the next account creation or update on the server.
        /// </summary>
        public bool MustCheckFacebookCloud = false;

        /// <summary>
        /// When the tennis club's friends data was last asked for (UTC).
        /// </summary>
        public DateTime LastRefreshClubDate = DateTime.MinValue;

        /// <summary>
        /// The club actions done with each friend this session, by Facebook id.
        /// </summary>
        public Dictionary<string, List<TennisClubAction>> TennisClubFriendActions = new Dictionary<string, List<TennisClubAction>>();

        /// <summary>
        /// The code rewards still to show, in order (the reward popup takes them from the front).
        /// </summary>
        public List<Dictionary<string, string>> codeContentData;

        /// <summary>
        /// The backup-restored notice is to be shown / is showing.
        /// </summary>
        public bool BackupPopupToShow = false;

        public bool BackupPopupShown = false;

        public DorrobexCloudPopupState CloudPopUpCurrentState = DorrobexCloudPopupState.None;

        public bool InternetAvailability = true;

        /// <summary>
        /// Reads InternetAvailability from the device's network reachability.
        /// </summary>
        public void UpdateInternetAvaibility()
        {
            InternetAvailability = Application.internetReachability != NetworkReachability.NotReachable;
        }

        public bool PlayerHasSentSaveThisSession = false;

        /// <summary>
        /// The device's advertising id changed since the last session.
        /// </summary>
        public bool m_AdvertisingIdModified = false;

        /// <summary>
        /// Set by the tournament bracket once its end animations are over: the twister message
        /// (the week's news) may show.
        /// </summary>
        public bool TournamentBracketMustDisplayTwisterMessage = false;

        /// <summary>
        /// True while the twister message shows; the bracket waits for it to close.
        /// </summary>
        public bool TwisterMessageIsDisplaying = false;

        /// <summary>
        /// When set, the bracket starts the player's next match as soon as it is shown.
        /// </summary>
        public bool AutoLaunchMatch = false;

        /// <summary>
        /// The week the calendar's details page shows, set by the calendar before it opens the
        /// page.
        /// </summary>
        public int CalendarDetailsSeason = 1;

        public int CalendarDetailsWeek = 1;

        /// <summary>
        /// The news topic to show after a world-map video: "ID_SPONSOR_AD_REWARDED" or
        /// "ID_SPONSOR_AD_CANCELED"; empty when none.
        /// </summary>
        public string TopicTweetAdToDisplay = string.Empty;

        /// <summary>
        /// Debug builds: the rewarded-video availability IronSourceManager answers: 0 the ad SDK's,
        /// 1 always available, 2 never.
        /// </summary>
        public int m_DebugAdRewardedVideoAvailability = 0;

        /// <summary>
        /// Debug builds: the interstitial availability, as m_DebugAdRewardedVideoAvailability.
        /// </summary>
        public int m_DebugAdInterstitialAvailability = 0;

        /// <summary>
        /// Debug: ads are not shown; a rewarded video counts as watched to its end.
        /// </summary>
        public bool DebugSkipAdsUnit = false;

        /// <summary>
        /// The first instance is the one; a later one destroys itself.
        /// </summary>
        private void Awake()
        {
            if (m_Instance != null && m_Instance != this)
            {
                Destroy(gameObject);
                return;
            }
            m_Instance = this;
        }

        private void OnDestroy()
        {
            if (m_Instance == this)
            {
                m_Instance = null;
            }
        }

        /// <summary>
        /// The chosen practice partner; null when none is chosen.
        /// </summary>
        public GrindingOpponent GetCurrentGrindingOpponent()
        {
            if (GrindingPlayerIndex < 0 || GrindingPlayerIndex >= GrindingPartners.Count)
            {
                return null;
            }
            return GrindingPartners[GrindingPlayerIndex];
        }

        /// <summary>
        /// Takes the time a time request answered (Unix seconds, as text); an answer that is not a
        /// number leaves the last time as it was.
        /// </summary>
        public void UpdateLastServerTime(string content)
        {
            long seconds;
            if (long.TryParse(content, out seconds))
            {
                LastServerTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
            }
        }

        public void CreateTennisClubFriendDataStructureIfNecessary(string facebookId)
        {
            if (!TennisClubFriendActions.ContainsKey(facebookId))
            {
                TennisClubFriendActions.Add(facebookId, new List<TennisClubAction>());
            }
        }
    }
}
