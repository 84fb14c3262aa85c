/*
 * Shows rewarded-video and interstitial ads through the AdinCube SDK behind a black-screen
 * transition. Awake sets up the SDK once per run: it asks for consent when the GDPR configuration
 * enables it, starts fetching a rewarded video and registers SDK callbacks under a static flag. A
 * caller starts a cycle with LaunchAdUnitRewardedVideo or DisplayInterstitial, which set
 * m_AdUnitLaunch and fire the Display animation. The animation then calls
 * LaunchAdUnitAfterTransition, which pauses audio and shows the ad. SDK callbacks, or a two-second
 * fallback in Update, end the cycle in HandleVideoCompleted or HandleInterstitialHidden, which
 * resume audio, push the outcome as a global event, clear the flags and fire Dismiss.
 */
using System;
using UnityEngine;
using System.Linq;

namespace LorriTra
{
    public class IronSourceManager : MonoBehaviour
    {
        #region fields, enums, singleton
        
        [SerializeField]
        private bool m_ShouldTrackNetworkState = true;

        /// <summary>
        /// Holds the result of the last RewardVideoAvailable call or availability callback.
        /// LaunchRewardedVideoPlacement reads this cached value rather than asking the SDK, so it
        /// is only current after RewardVideoAvailable has run.
        /// </summary>
        private bool m_RewardedVideoAvailability;
        private bool m_InterstitialAvailable;

        #region cleaner enum
        // human readable names of Placement
        public enum PlacementName
        {
            WorldMap,
            PostMatch,
            Staff,
            Training,
            Energy,
            BankHC,
            BankSC
        };

        /// <summary>
        /// Runs parallel to PlacementName and is indexed by its integer value, so any new enum
        /// member needs its string at the same position. For example, Energy is 4 and maps to
        /// "RV-Energy".
        /// </summary>
        public static readonly string[] PlacementNameValues =
        {
            "RV-WM",
            "RV-PostMatch",
            "RV-Staff",
            "RV-Training",
            "RV-Energy",
            "RV-BankHC",
            "RV-BankSC"
        };
        #endregion

        static IronSourceManager m_Instance = null;
        /// <summary>
        /// Static, so the SDK setup in Awake runs once per app run even if another instance of this
        /// component awakes later.
        /// </summary>
        private static bool m_IronSourceInitDone = false;

        /// <summary>
        /// Returns the cached instance and searches the scene only while the cache is empty.
        /// </summary>
        public static IronSourceManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(IronSourceManager)) as IronSourceManager;
                    if (m_Instance == null)
                    {
                        m_Instance = new IronSourceManager();
                        Debug.LogError("IronSourceManager>Error IronSourceManager creating an instance (called too soon)");
                    }
                }

                return m_Instance;
            }
        }

        private string m_UserId = String.Empty;


        #endregion


        #region Ad Unit Custom stuff
        // True when our addunit has been launched
        private bool m_AdUnitLaunch = false;
        // True when our video has reached the end (2 s compensation because sometimes
        // the video end does not trigger messages)


        private bool m_AdUnitVideoCompleted = false;
        /// <summary>
        /// Set when the SDK reports the rewarded ad hidden before any completion. Update then
        /// counts time toward the two-second fallback.
        /// </summary>
        private bool m_AdUnitCountdownStarted = false;
        /// <summary>
        /// Reset to zero each time the countdown starts. It is advanced with unscaled time, so a
        /// zero time scale during the ad does not stall it.
        /// </summary>
        private float m_AdUnitCurrentTime = 0.0f;

        [Header("Black screen AdsUnit animation")]
        [SerializeField]
        private Animator m_animator;
        public enum AdType
        {
            AdRewardedVideo,
            Interstitial,
            Banner
        }

        [SerializeField]
        private string m_DisplayTriggerAnimation = "Display";
        [SerializeField]
        private string m_DismissTriggerAnimation = "Dismiss";

        /// <summary>
        /// Resolved from PlacementNameValues when a rewarded cycle starts, and passed to
        /// LaunchRewardedVideoPlacement, which only logs it.
        /// </summary>
        private string m_placementNameForAdUnit = String.Empty; // for Ad Unit Rewarded Video

        /// <summary>
        /// Chooses which branch LaunchAdUnitAfterTransition takes once the transition animation
        /// calls it.
        /// </summary>
        private AdType m_LastAddLaunched = AdType.AdRewardedVideo;
        #endregion

        #region Consent popup
        /// <summary>
        /// PlayerPrefs key marking that the consent answer has already gone to analytics, so the
        /// report is sent once until PlayerPrefs are cleared.
        /// </summary>
        private string m_PlayerPrefsKey_ConsentPopupAnalyticsSent = "AD_CONSENT_POPUP_ANALYTICS_SENT";
        #endregion


        #region Awake
        private void Awake()
        {
            if (!m_IronSourceInitDone)
            {
                m_IronSourceInitDone = true;

                //Initialize AdInCube
                m_UserId = SystemInfo.deviceUniqueIdentifier;
                AdinCube.SetAndroidAppKey("YOUR_ADINCUBE_ANDROID_APP_KEY");
                AdinCube.SetIOSAppKey("YOUR_ADINCUBE_IOS_APP_KEY");

                // Consent is asked here only when the GDPR configuration is loaded and enables the
                // AdinCube entry; a null configuration skips the prompt.
                if(GameConfiguration.GDPRPopupsObject != null)
                {
                    if (GameConfiguration.GDPRPopupsObject.IsActive(GDPRPopupsJSON.Accept_type.AdInCUBE))
                    {
                        AdinCube.UserConsent.Ask();
                    }
                }

                // Starts loading the first rewarded video. Later fetches happen in OnAdHidden
                // after each rewarded ad closes.
                AdinCube.Rewarded.Fetch();
                AdinCube.Interstitial.Init();

                // Callbacks
                if (!m_CallbacksRegistered)
                {
                    // Unity runs Awake before OnEnable, so callbacks are normally registered here
                    // and OnEnable then finds the flag already set.
                    RegisterCallbacks();
                }
            }
        }



        #endregion


        #region Callbacks declarations and handlers
        /// <summary>
        /// Static and shared by every instance, so handlers are added only while it is false.
        /// Disabling an instance removes them and enabling one adds them back.
        /// </summary>
        private static bool m_CallbacksRegistered = false;

        private void OnEnable()
        {
            if (!m_CallbacksRegistered)
            {
                RegisterCallbacks();
            }
        }

        private void OnDisable()
        {
            if (m_CallbacksRegistered)
            {
                UnregisterCallbacks();
            }
        }

        /// <summary>
        /// The order of additions matters. RewardedVideoAdRewardedEventAdUnit is added to
        /// OnAdCompleted before OnAdCompleted, so the watched flag is set before
        /// HandleVideoCompleted reads it. On OnAdHidden, the refetch handler runs before
        /// RewardedVideoAdClosedEventAdUnit, which returns early once the cycle has ended.
        /// </summary>
        private void RegisterCallbacks()
        {
            //AdinCube SDK Setup

            //AdinCubeRewardedEvents
            AdinCubeRewardedEventManager.OnAdCompleted += RewardedVideoAdRewardedEventAdUnit;
            AdinCubeRewardedEventManager.OnAdCompleted += OnAdCompleted;
            AdinCubeRewardedEventManager.OnAdFetched += OnAdFetched;
            AdinCubeRewardedEventManager.OnFetchError += OnFetchError;
            AdinCubeRewardedEventManager.OnAdShown += OnAdShown;
            AdinCubeRewardedEventManager.OnError += OnError;
            AdinCubeRewardedEventManager.OnAdClicked += OnAdClicked;
            AdinCubeRewardedEventManager.OnAdHidden += OnAdHidden;
            AdinCubeRewardedEventManager.OnAdHidden += RewardedVideoAdClosedEventAdUnit;

            //AdinCubeInterstitialEvents
            AdinCubeInterstitialEventManager.OnAdCached += OnInterstitialCached;
            AdinCubeInterstitialEventManager.OnError += OnInterstitialError;
            AdinCubeInterstitialEventManager.OnAdShown += OnInterstitialShown;
            AdinCubeInterstitialEventManager.OnAdClicked += OnInterstitialClicked;
            AdinCubeInterstitialEventManager.OnAdHidden += OnInterstitialHidden;

            //AdinCubeUserConsentEvents
            AdinCubeUserConsentEventManager.OnAccepted += OnConsentAccepted;
            AdinCubeUserConsentEventManager.OnDeclined += OnConsentDeclined;
            AdinCubeUserConsentEventManager.OnError += OnConsentError;

            m_CallbacksRegistered = true;
        }




        /// <summary>
        /// Must remove exactly the handlers RegisterCallbacks adds, including both OnAdCompleted
        /// and both OnAdHidden handlers, so a later re-registration does not invoke any handler
        /// twice.
        /// </summary>
        private void UnregisterCallbacks()
        {
            //AdinCubeRewardedEvents
            AdinCubeRewardedEventManager.OnAdCompleted -= RewardedVideoAdRewardedEventAdUnit;
            AdinCubeRewardedEventManager.OnAdCompleted -= OnAdCompleted;
            AdinCubeRewardedEventManager.OnAdFetched -= OnAdFetched;
            AdinCubeRewardedEventManager.OnFetchError -= OnFetchError;
            AdinCubeRewardedEventManager.OnAdShown -= OnAdShown;
            AdinCubeRewardedEventManager.OnError -= OnError;
            AdinCubeRewardedEventManager.OnAdClicked -= OnAdClicked;
            AdinCubeRewardedEventManager.OnAdHidden -= OnAdHidden;
            AdinCubeRewardedEventManager.OnAdHidden -= RewardedVideoAdClosedEventAdUnit;

            //AdinCubeInterstitialEvents
            AdinCubeInterstitialEventManager.OnAdCached -= OnInterstitialCached;
            AdinCubeInterstitialEventManager.OnError -= OnInterstitialError;
            AdinCubeInterstitialEventManager.OnAdShown -= OnInterstitialShown;
            AdinCubeInterstitialEventManager.OnAdClicked -= OnInterstitialClicked;
            AdinCubeInterstitialEventManager.OnAdHidden -= OnInterstitialHidden;

            //AdinCubeUserConsentEvents
            AdinCubeUserConsentEventManager.OnAccepted -= OnConsentAccepted;
            AdinCubeUserConsentEventManager.OnDeclined -= OnConsentDeclined;
            AdinCubeUserConsentEventManager.OnError -= OnConsentError;

            m_CallbacksRegistered = false;
        }
        #endregion




        #region Rewarded video API
        // ----------------------------------------------------------------------------------
        // ----------------------- RewardedVideos callback methods --------------------------
        // ----------------------------------------------------------------------------------
        public bool LaunchRewardedVideoPlacement(String placementName)
        {
            // Uses the cached availability. When no video was reported ready, it shows nothing and
            // returns false, and LaunchAdUnitAfterTransition then ends the cycle itself.
            if (m_RewardedVideoAvailability)
            {
                AdinCube.UserConsent.Ask();
                AdinCube.Rewarded.Show();
                LogManager.DebugLog("showRewardedVideo {LaunchRewardedVideoPlacement Method} placement=" + placementName, "Iron Source");
                return true;
            } else
            {
                return false;
            }
        }





        public bool RewardVideoAvailable()
        {
            // Takes the SDK answer first; debug builds may then override it from PersistentData.
            m_RewardedVideoAvailability = AdinCube.Rewarded.IsReady();
            if(Debug.isDebugBuild)
            {
                // In debug builds, 0 keeps the SDK answer, 1 forces true and 2 forces false. Any
                // other value also keeps the SDK answer.
                int availability = PersistentData.Instance.m_DebugAdRewardedVideoAvailability;
                if(availability == 0 ) // none - use plugin
                {
                    m_RewardedVideoAvailability = AdinCube.Rewarded.IsReady();
                }
                else if(availability == 1) // mock - always true
                {
                    m_RewardedVideoAvailability = true;
                }
                else if (availability == 2) // force false
                {
                    m_RewardedVideoAvailability = false;
                }
            }

            return m_RewardedVideoAvailability;
        }


        public bool InterstitialAvailable()
        {
            // Follows the same override scheme as RewardVideoAvailable, using the interstitial
            // debug setting.
            m_InterstitialAvailable = AdinCube.Interstitial.IsReady();
            if (Debug.isDebugBuild)
            {
                int availability = PersistentData.Instance.m_DebugAdInterstitialAvailability;
                if (availability == 0) // none - use plugin
                {
                    m_InterstitialAvailable = AdinCube.Interstitial.IsReady();
                }
                else if (availability == 1) // mock - always true
                {
                    m_InterstitialAvailable = true;
                }
                else if (availability == 2) // force false
                {
                    m_InterstitialAvailable = false;
                }
            }

            return m_InterstitialAvailable;
        }


        void RewardedVideoAdOpenedEvent()
        {
            LogManager.DebugLog("RewardedVideoAdOpenedEvent {RewardedVideoAdOpenedEvent Method}", "Iron Source");
        }

        void RewardedVideoAdClosedEvent()
        {
            // reset DeviceOrientation as IronSource may change it
            Util.ReorienteScreenToPortrait();
            LogManager.DebugLog("RewardedVideoAdClosedEvent {RewardedVideoAdClosedEvent Method}", "Iron Source");
        }

        void RewardedVideoAvailabilityChangedEvent(bool available)
        {
            LogManager.DebugLog("rewardedVideo available {RewardedVideoAvailabilityChangedEvent Method}", "Iron Source");

            m_RewardedVideoAvailability = available;
        }

        void RewardedVideoAdStartedEvent()
        {
            LogManager.DebugLog("RewardedVideoAdStartedEvent {RewardedVideoAdStartedEvent Method}", "Iron Source");
        }

        void RewardedVideoAdEndedEvent()
        {
            // reset DeviceOrientation as IronSource may change it
            Util.ReorienteScreenToPortrait();
            LogManager.DebugLog("RewardedVideoAdEndedEvent {RewardedVideoAdEndedEvent Method}", "Iron Source");
        }

        #region AdInCube Callback
        public void OnAdCompleted()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnAdCompleted");
                AdinCube.NativeToast("OnAdCompleted");

                LogManager.DebugLog("OnAdCompleted", "Iron Source");
            }

            // Because of the registration order, the watched flag is already set when an ad unit
            // is running. This call therefore reports a rewarded result and ends the cycle.
            HandleVideoCompleted();
        }

        private void OnAdFetched()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnAdFetched");
                AdinCube.NativeToast("OnAdFetched");
                LogManager.DebugLog("OnAdFetched", "Iron Source");
            }

            // send event to all interested listeners that an RV is available
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, true);
        }

        private void OnFetchError(string errorCode)
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnFetchError: " + errorCode);
                AdinCube.NativeToast("OnFetchError: " + errorCode);
                LogManager.DebugLog("OnFetchError", "Iron Source");
            }

            // send event to all interested listeners that no RV available
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, false);
        }

        private void OnAdShown()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnAdShown");
                AdinCube.NativeToast("OnAdShown");
                LogManager.DebugLog("OnAdShown", "Iron Source");
            }
        }

        private void OnError(string errorCode)
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnError: " + errorCode);
                AdinCube.NativeToast("OnError: " + errorCode);
                LogManager.DebugLog("OnError: " + errorCode, "Iron Source");
            }
        }

        private void OnAdClicked()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnAdClicked");
                AdinCube.NativeToast("OnAdClicked");
                LogManager.DebugLog("OnAdClicked", "Iron Source");
            }
        }

        private void OnAdHidden()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnAdHidden");
                AdinCube.NativeToast("OnAdHidden");
                LogManager.DebugLog("OnAdHidden", "Iron Source");
            }

            // Starts fetching the next rewarded video as soon as one closes, so a later
            // RewardVideoAvailable call can report one ready.
            AdinCube.Rewarded.Fetch();
        }

        #endregion
        #endregion


        #region UserConsent API

        void OnConsentAccepted()
        {
            // GetInt returns 0 for a missing key, so only the first consent answer is reported;
            // later answers are only logged.
            if(PlayerPrefs.GetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent) != 1)
            {
                AppAnalytics.adInCubeConsentPopupDisplayed(true);
                PlayerPrefs.SetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent, 1);
            }

            Debug.Log("AdInCube> Consent accepted");
        }

        void OnConsentDeclined()
        {
            if (PlayerPrefs.GetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent) != 1)
            {
                AppAnalytics.adInCubeConsentPopupDisplayed(false);
                PlayerPrefs.SetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent, 1);
            }

            Debug.Log("AdInCube> Consent refused");
        }

        void OnConsentError(string errorCode)
        {
            // Errors are reported every time, unlike accept and decline, which are reported once.
            AppAnalytics.adInCubeConsentPopupError(errorCode);
            Debug.Log("AdInCube> Consent error: " + errorCode);
        }
        #endregion


        #region Ad Unit custom stuff


        void Update()
        {
            // handle unit is launch and counting down time process
            if (m_AdUnitLaunch && m_AdUnitCountdownStarted)
            {
                // Example: if the hidden event arrives and no completion follows, the cycle ends
                // as unrewarded once more than two seconds of unscaled time have passed. A
                // completion arriving inside that window ends it as watched through OnAdCompleted
                // instead. Either way, HandleVideoCompleted clears m_AdUnitLaunch, which stops
                // this counting.
                m_AdUnitCurrentTime += Time.unscaledDeltaTime;
                if (m_AdUnitCurrentTime > 2.0f)
                {
                    HandleVideoCompleted();
                }
            }
        }

        public void LaunchAdUnitRewardedVideo(PlacementName placementID)
        {
            // Resets per-cycle state so flags left over from an earlier cycle cannot grant a
            // reward.
            this.m_AdUnitLaunch = true;
            this.m_AdUnitVideoCompleted = false;
            this.m_AdUnitCountdownStarted = false;
            this.m_LastAddLaunched = AdType.AdRewardedVideo;

            m_placementNameForAdUnit = String.Empty;
            try
            {
                // The bounds check maps an out-of-range cast value, such as (PlacementName)9, to
                // "<unknown>". The catch only logs, leaving the name empty.
                m_placementNameForAdUnit = (placementID >= 0 && PlacementNameValues.Length > (int)placementID) ? PlacementNameValues[(int)placementID] : "<unknown>";
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            // Nothing is shown yet. The Display animation calls LaunchAdUnitAfterTransition, which
            // performs the actual launch.
            m_animator.SetTrigger(m_DisplayTriggerAnimation);
        }

        public void DisplayInterstitial()
        {
            // Leaves the rewarded-video flags untouched. The interstitial path ends through
            // HandleInterstitialHidden, which does not read them.
            this.m_AdUnitLaunch = true;
            this.m_LastAddLaunched = AdType.Interstitial;
            m_animator.SetTrigger(m_DisplayTriggerAnimation);
        }



        /// <summary>
        /// Launches the AD unit after transition. Called from animation!
        /// This is used so that the engine can pause properly.
        /// </summary>
        public void LaunchAdUnitAfterTransition()
        {
            // Returns at once when no launch is pending, so an animation call outside a cycle
            // neither pauses audio nor shows an ad.
            if (!m_AdUnitLaunch)
            {
                return;
            }

            // Audio paused here is resumed in HandleVideoCompleted or HandleInterstitialHidden.
            Audio.PauseImmediatlyAllMusics();
            Audio.PauseImmediatlyAllSFXAmbiance();

            if (GameConfiguration.GDPRPopupsObject != null)
            {
                // Consent is asked again when either the MPAI or the AdinCube GDPR entry is
                // enabled.
                if (GameConfiguration.GDPRPopupsObject.IsActive(GDPRPopupsJSON.Accept_type.MPAI)
                    || GameConfiguration.GDPRPopupsObject.IsActive(GDPRPopupsJSON.Accept_type.AdInCUBE))
                {
                    AdinCube.UserConsent.Ask();
                }
            }

            if (!PersistentData.Instance.DebugSkipAdsUnit)
            {
                switch (m_LastAddLaunched)
                {
                    case AdType.AdRewardedVideo:
                        bool rvSuccess = LaunchRewardedVideoPlacement(m_placementNameForAdUnit);
                        // If no video was ready, nothing will call back, so the cycle is concluded
                        // right away as unrewarded. This resumes audio, clears m_AdUnitLaunch and
                        // dismisses the black screen.
                        if (!rvSuccess)
                        {
                            HandleVideoCompleted();
                        }

                        break;

                    case AdType.Interstitial:
                        AdinCube.Interstitial.Show();
                        // Dismiss fires right after Show, so the black screen is removed without
                        // waiting for the ad to close. Audio stays paused until
                        // OnInterstitialHidden.
                        m_animator.SetTrigger(m_DismissTriggerAnimation);

                        break;
                }

            }
            else // skip user for update testing purposes. sets as if it we came back from success video
            {
                switch (m_LastAddLaunched)
                {
                    case AdType.AdRewardedVideo:
                        // Marking the video watched before HandleVideoCompleted makes it report a
                        // rewarded result without any SDK call.
                        m_AdUnitVideoCompleted = true;
                        HandleVideoCompleted();
                        break;

                    case AdType.Interstitial:
                        HandleInterstitialHidden();
                        break;
                }
            }
        }


        public void RewardedVideoAdClosedEventAdUnit()
        {
            // Returns early when HandleVideoCompleted has already ended the cycle, so a close
            // arriving after the completion does not end it a second time.
            if (!m_AdUnitLaunch)
            {
                return;
            }

            if(!m_AdUnitVideoCompleted)
            {
                // video not marked watched from video event (sometimes this game callbacks is the only indicator)
                // wait for time compensation before concluding
                m_AdUnitCountdownStarted = true;
                m_AdUnitCurrentTime = 0.0f;
                return;
            }

                // HandleVideoCompleted will be done in here, or in
                // Update() after 2 seconds. Counting ended.

            HandleVideoCompleted();
        }


        public void RewardedVideoAdRewardedEventAdUnit()
        {
            // A completion outside a launched cycle leaves the flag unchanged.
            if (!m_AdUnitLaunch)
            {
                return;
            }

            // video watched. Mark it to be able to give reward
            m_AdUnitVideoCompleted = true;
        }


        public void HandleVideoCompleted()
        {
            // Reached on every rewarded ending: a completion callback, a close after the reward,
            // the two-second fallback, a failed launch and the debug skip.
            Util.ReorienteScreenToPortrait();
            Audio.ResumeImmediatlyAllSFXAmbiance();
            Audio.ResumeImmediatlyAllMusics();


            // Got here through ad completed event -> ad viewed
            if (m_AdUnitVideoCompleted)
            {
                // signal AdUnitLaunchKit we have rewarded the user once finished.
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, false);
                Audio.Play("ID_AUDIO_AD_POST_MATCH_COMPLETED");
            }
            else // Annoucenment order so we can't give rewards
            {
                // signal AdUnitLaunchKit we have NOT rewarded the user once finished.
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, true);
                Audio.Play("ID_AUDIO_AD_POST_MATCH_SKIPPED");
            }

            // Reset
            m_AdUnitLaunch = false;
            // Clearing these flags stops the Update countdown and makes later close and reward
            // events for this ad return early.
            m_AdUnitVideoCompleted = false;
            m_AdUnitCountdownStarted = false;
            m_animator.SetTrigger(m_DismissTriggerAnimation);
        }


        #region AdInCube Callback
        public void OnInterstitialCached()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnInterstitialCached");
                AdinCube.NativeToast("OnInterstitialCached");
                LogManager.DebugLog("OnInterstitialCached", "Iron Source");
            }

            // Refreshes the cached value from the SDK rather than simply setting it to true.
            m_InterstitialAvailable = AdinCube.Interstitial.IsReady();
        }

        public void OnInterstitialError(string errorCode)
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnInterstitialError: " + errorCode);
                AdinCube.NativeToast("OnInterstitialError: " + errorCode);
                LogManager.DebugLog("OnInterstitialError", "Iron Source");
            }
        }

        public void OnInterstitialShown()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnInterstitialShown");
                AdinCube.NativeToast("OnInterstitialShown");
                LogManager.DebugLog("OnInterstitialShown", "Iron Source");
            }
        }

        public void OnInterstitialClicked()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnInterstitialClicked");
                AdinCube.NativeToast("OnInterstitialClicked");
                LogManager.DebugLog("OnInterstitialClicked", "Iron Source");
            }
        }

        public void OnInterstitialHidden()
        {
            if (Debug.isDebugBuild)
            {
                AdinCube.NativeLog("OnInterstitialHidden");
                AdinCube.NativeToast("OnInterstitialHidden");
                LogManager.DebugLog("OnInterstitialHidden", "Iron Source");
            }

            HandleInterstitialHidden();
        }


        #endregion

        /// <summary>
        /// Also used by the debug skip path. It leaves the rewarded-video flags alone and pushes no
        /// global event.
        /// </summary>
        public void HandleInterstitialHidden()
        {
            Audio.ResumeImmediatlyAllSFXAmbiance();
            Audio.ResumeImmediatlyAllMusics();
            // Reset
            m_AdUnitLaunch = false;
            m_animator.SetTrigger(m_DismissTriggerAnimation);
        }


        #endregion

    }
}
