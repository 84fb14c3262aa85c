/*
 * Runs a popup that plays a rewarded video ad on the world map and credits a hard-currency reward
 * at most once per season week. LaunchVideo subscribes to the ad manager's completed and hidden
 * events, and those two callbacks can arrive in either order. If the completed event arrives
 * first, OnVideoClosed finishes the popup at once. Otherwise it starts a two-second unscaled
 * countdown in Update, so a late completed event can still be processed. HandleVideoCompleted
 * chooses the outcome from the stored season and week, and DismissPopup removes both handlers and
 * routes back to "/home".
 */
using LorriTra.Home;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class AdWorldMapFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {        
        [SerializeField] private Text m_HCText; 

        /// <summary>
        /// Set by OnVideoCompleted and read by OnVideoClosed to decide between finishing now and
        /// waiting for the countdown.
        /// </summary>
        bool m_RewardVideoCompleted;
        
        /// <summary>
        /// Seconds of unscaled time since the countdown began; it only advances while
        /// m_CountdownStarted is true.
        /// </summary>
        float m_CurrentTime;
        bool m_CountdownStarted;
        
        /// <summary>
        /// Null when owner is not an AdWorldMapFlow, because the cast uses "as".
        /// </summary>
        internal AdWorldMapFlow towner { get { return owner as AdWorldMapFlow; } }
        
        public void Initialize()
        {
            // The label shows the same amount that OnVideoCompleted later credits.
            m_HCText.text = PlayerHelpers.GetHCRewardForAd().ToString();
        }

        public void LaunchVideo()
        {
            // Resets the per-launch state so that a countdown or completion flag from a previous
            // video cannot finish this one early.
            m_RewardVideoCompleted = false;
            m_CountdownStarted = false;
            m_CurrentTime = 0.0f;
            
            AdinCubeRewardedEventManager.OnAdCompleted += OnVideoCompleted;
            AdinCubeRewardedEventManager.OnAdHidden += OnVideoClosed;
            // Swaps the inherited dismiss trigger for the after-video variant; ResetTrigger
            // restores "Dismiss".
            m_AnimatorTriggerProperty_Dismiss = "DismissAfterVideo";
            AppAnalytics.RewardedVideoStarted("World Map", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);

			Audio.PauseImmediatlyAllMusics();
			Audio.PauseImmediatlyAllSFXAmbiance();
			string unityadPlacement = IronSourceManager.PlacementNameValues[0];
			bool adInitied = IronSourceManager.Instance.LaunchRewardedVideoPlacement( unityadPlacement );

            // In the Windows editor both callbacks fire synchronously in completed-then-closed
            // order, so the reward is credited and the popup dismissed within this call.
            if( Application.platform == RuntimePlatform.WindowsEditor )
            {
                Debug.Log( "WorldMap Video: Debug mode in editor: success" );
                adInitied = true;
                OnVideoCompleted();
                OnVideoClosed();
            }
			

			// If the placement failed to launch, the audio paused above is resumed before leaving,
			// because no hidden event will come to resume it.
			if (!adInitied)
			{
				LogManager.DebugLog("AdWorldMapFlowView> LaunchVideo() > error " , "Iron Source", true);
				Audio.ResumeImmediatlyAllMusics();
				Audio.ResumeImmediatlyAllSFXAmbiance();
				DismissPopup();
			}
		}

		public void OnClickWatchVideo()
        {
            LogManager.DebugLog("OnClickWatchVideo popup worldmap", "Iron Source", true);
            
			//IronSrouce. Video reward disponible ? Animation filtre : fermer
			if (IronSourceManager.Instance.RewardVideoAvailable())
			{
                GetComponent<Animator>().SetTrigger("Filter");
            }
			else
            {
				LogManager.DebugLog("No video available, dismissing popup", "Iron Source", true);
                LorriTra.AppAnalytics.RewardedVideoFinished( "Not available", "World Map",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0 );   
                DismissPopup();				
			}
        }

        /// <summary>
        /// Handler for the ad's hidden event. It also resumes the audio paused in LaunchVideo.
        /// </summary>
        public void OnVideoClosed()
		{
            Util.ReorienteScreenToPortrait();            
			Audio.ResumeImmediatlyAllMusics();
			Audio.ResumeImmediatlyAllSFXAmbiance();
            // only start the countdown if the Ad was closed without any feedback from the server that a video was finished.
            // otherwise, wait for the server reward to be processed and only then start the timer
			if (!m_RewardVideoCompleted)
			{
				m_CountdownStarted = true;
			}
			else
			{
				HandleVideoCompleted();
			}
		}

        /// <summary>
        /// Reached either from OnVideoClosed or after two seconds of countdown in Update.
        /// </summary>
        public void HandleVideoCompleted()
        {
            Util.ReorienteScreenToPortrait();
            // True when the stored season or week differs from the current one, meaning
            // OnVideoCompleted has not recorded a reward for this week. Example: stored season 3,
            // week 5, current season 3, week 6 gives the canceled topic and a "Skipped" event.
            if (Game.currentGameState.lastYearWorldMapAdCompleted != Game.currentGameState.currentSeason
                    || (Game.currentGameState.lastYearWorldMapAdCompleted == Game.currentGameState.currentSeason
                        &&  Game.currentGameState.lastWeekWorldMapAdCompleted != Game.currentGameState.currentWeek))
            {
                PersistentData.Instance.TopicTweetAdToDisplay = "ID_SPONSOR_AD_CANCELED";

                LorriTra.AppAnalytics.RewardedVideoFinished( "Skipped", "World Map",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0 );
            }
            else
            {
                PersistentData.Instance.TopicTweetAdToDisplay = "ID_SPONSOR_AD_REWARDED";

                LorriTra.AppAnalytics.RewardedVideoFinished( "Viewed", "World Map", 
                    "TBD : rewardedVideoAdSource", 
                    -1, 0, PlayerHelpers.GetHCRewardForAd(), 0, "NA", 0, "NA", 0 ); 
            }

            LogManager.DebugLog("OnVideoClosed popup worldmap", "Default", true);

            DismissPopup();
            // Stops Update from calling this method again on later frames.
            m_CountdownStarted = false;
        }

        /// <summary>
        /// Callback called when the reward video ad reporting by the server is finished i.e. the server reward has been sent
        /// </summary>
        public void OnVideoCompleted()
		{
            // The season and week are stamped before crediting, so a second completion in the same
            // week skips the credit and the save.
            Util.ReorienteScreenToPortrait();
            // in case the video is completed, but the closed ad event was not yet triggered
            if (Game.currentGameState.lastYearWorldMapAdCompleted != Game.currentGameState.currentSeason
                    || (Game.currentGameState.lastYearWorldMapAdCompleted == Game.currentGameState.currentSeason
                        && Game.currentGameState.lastWeekWorldMapAdCompleted != Game.currentGameState.currentWeek))
            {
                Game.currentGameState.lastYearWorldMapAdCompleted = Game.currentGameState.currentSeason;
                Game.currentGameState.lastWeekWorldMapAdCompleted = Game.currentGameState.currentWeek;

                int hcReward = PlayerHelpers.GetHCRewardForAd();
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(hcReward);
                AdsUnitTimerManager.Instance.IncrementDailyCounter(LorriTra.DataModel.AdsUnitType.WORLD_MAP);
                Game.SaveGameState();
            }

            // Only the completed handler is removed here; the hidden handler stays subscribed
            // until DismissPopup.
            AdinCubeRewardedEventManager.OnAdCompleted -= OnVideoCompleted;
            m_RewardVideoCompleted = true;

            LogManager.DebugLog("OnVideoCompleted popup worldmap", "Default", true);
        }

        void Update()
        {
            if (m_CountdownStarted)
            {
                m_CurrentTime += Time.unscaledDeltaTime;
                // Two-second grace period after the ad is hidden, measured in unscaled time so
                // that time scaling does not change it.
                if (m_CurrentTime > 2.0f)
                {
                    HandleVideoCompleted();
                }
            }
        }

        public void DismissPopup()
        {
            // Removing handlers that were already removed is harmless for C# events, so this is
            // correct after OnVideoCompleted has run.
            AdinCubeRewardedEventManager.OnAdCompleted -= OnVideoCompleted;
            AdinCubeRewardedEventManager.OnAdHidden -= OnVideoClosed;
            LogManager.DebugLog("DismissPopup popup worldmap", "Default", false);
            LorriTra.Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
        }

        public void ResetTrigger()
        {
            m_AnimatorTriggerProperty_Dismiss = "Dismiss";
        }
		
	}
}
