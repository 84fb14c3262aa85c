using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Analytics;
using LorriTra._I18N;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The ad SDK wrapper (IronSourceManager over the AdinCube stand-in), the ad-unit
    /// timers and their manager, and the world-map video popup.
    /// </summary>
    public class AdsTests
    {
        /// <summary>
        /// A fresh process with the ad SDK wrapper of the boot scene: the SDK's static events have no
        /// subscriber and the wrapper's statics are unset; PersistentData and the black screen's
        /// Animator are there.
        /// </summary>
        private static IronSourceManager StartAds()
        {
            // The wipe comes before anything is built, so the wrapper built below finds its init
            // flags false and no instance, as at a real first launch.
            FreshProcess();
            // Built before the wrapper so PersistentData.Instance already exists when the wrapper
            // comes up; later tests write debug fields on it and read TopicTweetAdToDisplay from
            // it.
            TestEngine.Build<PersistentData>();
            // The Animator put into m_animator lives on the wrapper's own GameObject, so the tests
            // reach this same black-screen Animator through GetComponent<Animator>().
            return TestEngine.Build<IronSourceManager>(m => TestEngine.Set(m, "m_animator", m.gameObject.AddComponent<Animator>()));
        }

        /// <summary>The SDK's static events and the wrapper's statics as a new process has them.</summary>
        private static void FreshProcess()
        {
            // Statics outlive a test within one process; nulling every non-public static delegate
            // field drops handlers that earlier tests' wrappers added to the SDK events, so
            // callbacks reach only the wrapper built now.
            foreach (Type type in new[] { typeof(AdinCubeRewardedEventManager), typeof(AdinCubeInterstitialEventManager), typeof(AdinCubeUserConsentEventManager) })
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                    field.SetValue(null, null);
            // Reset to false as in a new process; the consent test shows that a second wrapper
            // built without this reset asks the SDK for nothing again.
            foreach (string field in new[] { "m_IronSourceInitDone", "m_CallbacksRegistered" })
                typeof(IronSourceManager).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            typeof(IronSourceManager).GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Only recorded analytics are cleared, so Count and Last see this test's events;
            // PlayerPrefs are left alone, which the consent test relies on at its restart.
            AnalyticsService.Clear();
        }

        private static GameState NewGame()
        {
            // A blank game state; the timers read and write its adsUnitData, so tests inspect that
            // object directly.
            Game.currentGameState = new GameState();
            return Game.currentGameState;
        }

        private static int Count(string analyticsEvent) => AnalyticsService.events.Count(e => e.name == analyticsEvent);

        private static List<bool> AdsUnitEvents()
        {
            var pushed = new List<bool>();
            // Collects each bool pushed on GEVENT_ADS_UNIT; in these tests false follows a
            // completed rewarded video and true one closed early or not available, hence callers
            // name the list notRewarded.
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, pushed.Add);
            return pushed;
        }

        /// <summary>A seed whose first 0..100 roll is below 50 (or not).</summary>
        private static int SeedRolling(bool below50)
        {
            // Searches upward from seed 0 for the first seed whose first
            // System.Random(seed).Next(0, 101), a roll in 0..100 inclusive, falls on the wanted
            // side of 50; callers hand it to UnityEngine.Random.InitState and assume that yields
            // the same first roll.
            for (int seed = 0; ; seed++)
                if (new System.Random(seed).Next(0, 101) < 50 == below50)
                    return seed;
        }

        // Job: rewarded video on the world map
        [Fact]
        public void WorldMapVideoShowsItsRewardCreditsItOnceAWeekAndNothingWhenClosedOrUnavailable()
        {
            TestEngine.Reset();
            FreshProcess();
            LorriTra.Host.BootScene.Build();
            // The boot must report success before Game.currentGameState is taken as the state to
            // check.
            Assert.True(LorriTra.Host.BootScene.RunBoot());
            // The test later changes this object's currentWeek and reads its world-map ad fields,
            // so it must be the state the boot installed.
            GameState state = Game.currentGameState;
            EngineHost.RunFrames(2);   // a video is fetched
            // The router with the popup's flow (its prefab: the view, its Animator and reward text) and home.
            Router router = TestEngine.Build<Router>();
            AdWorldMapFlowView prefab = TestEngine.Build<AdWorldMapFlowView>(v =>
            {
                v.gameObject.AddComponent<Animator>();
                // The popup needs a Text in m_HCText to write the reward amount that the test
                // reads back as "5".
                TestEngine.Set(v, "m_HCText", v.gameObject.AddComponent<Text>());
            });
            // The prefab and the home view are inactive templates; the popup's live view is read
            // from the flow's m_Instance after each dispatch.
            prefab.gameObject.SetActive(false);
            BaseAnimatorAppFlowView home = TestEngine.Build<BaseAnimatorAppFlowView>();
            home.gameObject.SetActive(false);
            // Both flows sit under the router; the popup's route /home/adWorldMap lies below
            // /home, where the router returns once the popup closes.
            AdWorldMapFlow flow = TestEngine.Build<AdWorldMapFlow>(f => { TestEngine.Set(f, "m_Route", "/home/adWorldMap"); TestEngine.Set(f, "m_Prefab", prefab); }, router.transform);
            TestEngine.Build<GenericPopupAppFlow>(f => { TestEngine.Set(f, "m_Route", "/home"); TestEngine.Set(f, "m_Prefab", home); }, router.transform);
            // The live inventory that credits change; hc is the starting balance every later check
            // adds to.
            DataModelView.PlayerProfile.Inventory inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
            int hc = inventory.hardCurrency;
            Func<AdWorldMapFlowView> watch = () =>
            {
                // Each call routes to the popup anew, so every attempt starts from a fresh
                // dispatch and the view is read again from the flow.
                Router.DispatchTo(new _Router.Request("/home/adWorldMap"), true);
                var view = (AdWorldMapFlowView)TestEngine.Get(flow, "m_Instance");
                // Clears the view's triggers so the Filter check below reflects only this click.
                view.ResetTrigger();
                view.OnClickWatchVideo();
                // When the click sets Filter, the video starts only through the filter animation's
                // event, which nothing plays here, so the test consumes the trigger and fires the
                // event itself.
                if (view.animator.IsTriggerSet("Filter"))
                {
                    view.animator.ResetTrigger("Filter");   // the transition takes the trigger
                    view.LaunchVideo();   // the filter animation's event
                }
                EngineHost.RunFrames(5);
                return view;
            };

            AdWorldMapFlowView popup = watch();
            Assert.Equal("5", ((Text)TestEngine.Get(popup, "m_HCText")).text);
            // The first view of week 1 pays 5 hard currency, shown in the popup text and added to
            // the inventory.
            Assert.Equal(hc + 5, inventory.hardCurrency);
            // A new game's first week (season 1, week 1) pays.
            Assert.Equal((1, 1), (state.lastYearWorldMapAdCompleted, state.lastWeekWorldMapAdCompleted));
            Assert.Equal(1, AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.WORLD_MAP).NbViewsThisDay);
            // Reloading the savegame from disk shows the credit and the week were saved, not only
            // held in memory.
            GameState saved = Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));
            Assert.Equal(hc + 5, saved.playerProfileDB.player.currency.hardCurrency);
            Assert.Equal(1, saved.lastWeekWorldMapAdCompleted);
            Assert.Equal("ID_SPONSOR_AD_REWARDED", PersistentData.Instance.TopicTweetAdToDisplay);
            AnalyticsEvent finished = AnalyticsService.events.Last(e => e.name == "rewarded_video_finished");
            Assert.Equal(("Viewed", 5), ((string)finished.parameters["result"], (int)finished.parameters["hc_reward"]));
            Assert.Equal(1, Count("rewarded_video_started"));
            // A credited view leaves the router on /home and the popup playing DismissAfterVideo.
            Assert.Equal("/home", router.history.Last().url);
            Assert.True(popup.animator.IsTriggerSet("DismissAfterVideo"));

            // Once a week only.
            watch();
            // Still week 1: the video plays (shown count 2) but the balance stays at hc + 5.
            Assert.Equal(hc + 5, inventory.hardCurrency);
            Assert.Equal(2, AdinCubeStandIn.shown.Count);

            // Next week, closed before its end: nothing, once the 2-second grace has passed.
            state.currentWeek = 2;
            AdinCubeStandIn.closeBeforeEnd = true;
            AdinCubeStandIn.fetchFails = true;   // and no next video
            watch();
            // Right after the close the topic still reads REWARDED; it turns to CANCELED only
            // within the next 70 frames, past the grace.
            Assert.Equal("ID_SPONSOR_AD_REWARDED", PersistentData.Instance.TopicTweetAdToDisplay);
            EngineHost.RunFrames(70);
            Assert.Equal("ID_SPONSOR_AD_CANCELED", PersistentData.Instance.TopicTweetAdToDisplay);
            Assert.Equal("Skipped", AnalyticsService.events.Last(e => e.name == "rewarded_video_finished").parameters["result"]);
            Assert.Equal(hc + 5, inventory.hardCurrency);
            // The unpaid week 2 is not recorded: the last completed week stays 1.
            Assert.Equal(1, state.lastWeekWorldMapAdCompleted);

            // No video: the popup closes at once.
            int routes = router.history.Count;
            watch();
            Assert.Equal("Not available", AnalyticsService.events.Last(e => e.name == "rewarded_video_finished").parameters["result"]);
            // Shown stays at 3: the refetch after the early close failed, so no video was ready
            // and none played.
            Assert.Equal(3, AdinCubeStandIn.shown.Count);
            Assert.Equal(new[] { "/home/adWorldMap", "/home" }, router.history.Skip(routes).Select(r => r.url));
            Assert.Equal(hc + 5, inventory.hardCurrency);
            // After four attempts the day count is still 1: only the credited view counted.
            Assert.Equal(1, AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.WORLD_MAP).NbViewsThisDay);
        }

        // Job: ad-unit timer
        [Fact]
        public void AdUnitTimerStepsItsCooldownsKeepsTheDailyLimitsResetsAtMidnightAndCaptionsTheWait()
        {
            TestEngine.Reset();
            StartAds();
            GameState state = NewGame();
            // Staff: waits 300, 900, 1800, 3600 s, 4 views a series, 8 a day.
            AdsUnitTimer staff = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.STAFF);

            for (int view = 0; view < 3; view++)
            {
                Assert.True(staff.PlayerCanSeeNextVideo());   // mid-series, although the timer runs
                staff.ShowNextVideo();
            }
            Assert.Equal(3, staff.IndexSerie);
            // The timer holds the sum of the waits so far: 300 + 900 + 1800 = 3000 s ahead, the
            // range allowing for elapsed time.
            Assert.InRange((staff.Timer - DateTime.Now).TotalSeconds, 2990, 3000);
            staff.ShowNextVideo();
            // The series wrapped: its last wait gates the next view.
            Assert.Equal(0, staff.IndexSerie);
            // The fourth view adds 3600 more, 3000 + 3600 = 6600 s ahead, and after 4 views
            // IndexSerie wraps from 3 to 0.
            Assert.InRange((staff.Timer - DateTime.Now).TotalSeconds, 6590, 6600);
            Assert.False(staff.PlayerCanSeeNextVideo());
            // Written back to the game state.
            Assert.Equal(4, state.adsUnitData.nbViewsForDayStaff);
            Assert.Equal(staff.Ticks, state.adsUnitData.ticksStaff);

            // Moving the timer back 6600 s stands in for waiting out the whole series.
            staff.SubstractSeconds(6600);
            Assert.True(staff.PlayerCanSeeNextVideo());
            for (int view = 0; view < 4; view++)
                staff.ShowNextVideo();
            staff.SubstractSeconds(6600);
            // Two series make 4 + 4 = 8 views, the staff limit, so even with its timer expired no
            // further view is allowed.
            Assert.Equal(8, staff.NbViewsThisDay);
            Assert.False(staff.HasRemainingForThisDay());
            Assert.False(staff.PlayerCanSeeNextVideo());

            // The world-map unit has no daily limit of its own; the rewarded units together stop at 20 a day.
            AdsUnitTimer training = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.TRAINING);
            // Staff's 8 plus 11 world-map views make 19, one under the shared 20, so training may
            // still show.
            for (int view = 0; view < 11; view++)
                AdsUnitTimerManager.Instance.IncrementDailyCounter(AdsUnitType.WORLD_MAP);
            Assert.True(AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.WORLD_MAP).HasRemainingForThisDay());
            Assert.True(training.PlayerCanSeeNextVideo());
            // The 12th world-map view makes 8 + 12 = 20: rewarded units stop, while the check over
            // all units still has room.
            AdsUnitTimerManager.Instance.IncrementDailyCounter(AdsUnitType.WORLD_MAP);
            Assert.False(AdsUnitTimerManager.Instance.HasRemainingForAllRVAdsUnitThisDay());
            Assert.True(AdsUnitTimerManager.Instance.HasRemainingForAllAdsUnitThisDay());
            Assert.False(training.PlayerCanSeeNextVideo());

            // Midnight: the next day every unit starts afresh.
            DateTime tomorrow = DateTime.Now.Date.AddDays(1);
            staff.SetTimerToTomorrowMidnight();
            Assert.Equal(tomorrow, staff.Timer);
            staff.ShowNextVideo();   // refused: the timer stays
            // Subtracting -3600 * 48 seconds pushes the timer 48 hours later, to two days after
            // tomorrow's midnight, which the next call must not shorten.
            staff.SubstractSeconds(-3600 * 48);
            staff.SetTimerToTomorrowMidnight();
            Assert.Equal(tomorrow.AddDays(2), staff.Timer);   // a longer wait is kept
            // With lastDayTicks on yesterday the next daily check sees a new day: it zeroes the
            // counts in the timer and the state, stamps lastDayTicks with today, and lets staff
            // show again although its timer is two days out.
            state.adsUnitData.lastDayTicks = DateTime.Now.Date.AddDays(-1).Ticks;
            Assert.True(AdsUnitTimerManager.Instance.HasRemainingForAllRVAdsUnitThisDay());
            Assert.Equal(0, staff.NbViewsThisDay);
            Assert.True(staff.PlayerCanSeeNextVideo());
            Assert.Equal(0, state.adsUnitData.nbViewsForDayStaff);
            Assert.Equal(DateTime.Now.Date.Ticks, state.adsUnitData.lastDayTicks);

            // The caption: hours and minutes, whole hours, minutes, seconds.
            EngineHost.systemLanguage = SystemLanguage.English;
            // UnityI18N's inner instance gets the default translate system from Resources, so the
            // caption ids below resolve to English text.
            TestEngine.Build<UnityI18N>(h => TestEngine.Set(TestEngine.Get(h, "m_Instance"), "m_TranslateSystem",
                Resources.Load<I18NTranslateSystem>("I18N/default.TranslateSystem")));
            AdsUnitLauncher launcher = TestEngine.Build<AdsUnitLauncher>(l => TestEngine.Set(l, "m_MainText", l.gameObject.AddComponent<Text>()));
            Text text = (Text)TestEngine.Get(launcher, "m_MainText");
            var expected = new (TimeSpan wait, string caption)[] {
                (new TimeSpan(2, 35, 10), "Next video in 2 hours 35 minutes"), (new TimeSpan(1, 0, 59), "Next video in 1 hour"),
                (new TimeSpan(0, 5, 10), "Next video in 5 minutes"), (new TimeSpan(0, 1, 0), "Next video in 1 minute"),
                (new TimeSpan(0, 0, 42), "Next video in 42 seconds"), (new TimeSpan(0, 0, 1), "Next video in 1 second") };
            // 1:00:59 gives "1 hour": seconds are dropped once there are hours, minutes are
            // dropped when zero, and 5:10 drops its seconds too; a count of 1 takes the singular.
            foreach (var (wait, caption) in expected)
            {
                AdsUnitTimer.SetTextToButtton(launcher, "ID_ADS_UNIT_NEXT_VIDEO", "ID_ADS_UNIT_NEXT_VIDEO_HOURS_MINUTES", wait);
                Assert.Equal(caption, text.text);
            }
        }

        [Fact]
        public void AdUnitTimersAreReadBackFromTheSavedGameState()
        {
            TestEngine.Reset();
            StartAds();
            NewGame();
            AdsUnitTimer energy = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.ENERGY);
            energy.ShowNextVideo();
            // Two energy views leave its series index and its day count at 2.
            energy.ShowNextVideo();
            AdsUnitTimerManager.Instance.IncrementDailyCounter(AdsUnitType.INTER_WORLD_MAP);
            // Saved to the savegame path that LoadGameState reads next.
            Game.SaveGameState();

            // With a loaded state swapped in, the manager hands out new timers (NotSame), so the
            // values below come from the save, not the old objects.
            Game.currentGameState = Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));
            AdsUnitTimer loaded = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.ENERGY);
            Assert.NotSame(energy, loaded);
            Assert.Equal(2, loaded.NbViewsThisDay);
            Assert.Equal(2, loaded.IndexSerie);
            Assert.Equal(energy.Ticks, loaded.Ticks);
            Assert.Equal(energy.TicksTimerStart, loaded.TicksTimerStart);
            Assert.Equal(1, AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.INTER_WORLD_MAP).NbViewsThisDay);
        }

        // Job: interstitial pacing
        [Fact]
        public void InterstitialShowsAfterTheMatchesToWaitByItsProbabilityUpToTheDailyMaximumThroughTheBlackScreen()
        {
            TestEngine.Reset();
            IronSourceManager ads = StartAds();
            EngineHost.RunFrames(2);   // the interstitial is cached
            GameState state = NewGame();
            // Post match: 4 a day, 50 %, 2 matches before the first of the day, then 3 (6 after an update).
            AdsUnitTimer inter = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.INTER_POST_MATCH);
            Animator blackScreen = ads.GetComponent<Animator>();

            // One match counted is fewer than the 2 needed before the day's first interstitial, so
            // even a passing roll shows nothing.
            state.adsUnitData.matchToWaitBeforeNextInter = 1;
            UnityEngine.Random.InitState(SeedRolling(true));
            inter.ShowNextInterstitial();
            Assert.False(blackScreen.IsTriggerSet("Display"));

            // A failed roll shows nothing and keeps the matches counted.
            state.adsUnitData.matchToWaitBeforeNextInter = 2;
            // Two matches suffice, but a roll of 50 or more fails the 50 % chance: nothing shows
            // and the count of 2 is kept, not reset.
            UnityEngine.Random.InitState(SeedRolling(false));
            inter.ShowNextInterstitial();
            Assert.False(blackScreen.IsTriggerSet("Display"));
            Assert.Equal(2, state.adsUnitData.matchToWaitBeforeNextInter);

            UnityEngine.Random.InitState(SeedRolling(true));
            inter.ShowNextInterstitial();
            // A display resets the match count to 0 and adds one view for the day.
            Assert.Equal(0, state.adsUnitData.matchToWaitBeforeNextInter);
            Assert.Equal(1, inter.NbViewsThisDay);
            // The black screen first; the SDK shows the ad when its transition ends.
            Assert.True(blackScreen.IsTriggerSet("Display"));
            Assert.Empty(AdinCubeStandIn.shown);
            // Plays the end of the black screen's transition, when the wrapper hands the pending
            // interstitial to the SDK and raises Dismiss.
            ads.LaunchAdUnitAfterTransition();
            Assert.Equal(new[] { "Interstitial" }, AdinCubeStandIn.shown);
            Assert.True(blackScreen.IsTriggerSet("Dismiss"));
            EngineHost.RunFrames(3);
            Assert.Contains("Interstitial.Hidden", AdinCubeStandIn.events);
            blackScreen.ResetTrigger("Display");
            // With Display cleared and nothing queued, a second transition event shows no further
            // ad.
            ads.LaunchAdUnitAfterTransition();   // the transition's event with nothing pending
            Assert.Single(AdinCubeStandIn.shown);

            // After the first of the day: the post-update gap (6 matches), which each display shrinks.
            state.adsUnitData.matchToWaitBeforeNextInter = 5;
            // After the day's first, 5 matches fall short of the 6-match post-update gap, while 6
            // pass.
            Assert.False(inter.PlayerCanSeeNextInterstitial());
            state.adsUnitData.matchToWaitBeforeNextInter = 6;
            UnityEngine.Random.InitState(SeedRolling(true));
            inter.ShowNextInterstitial();
            Assert.Equal(2, inter.NbViewsThisDay);
            Assert.Equal(1, state.adsUnitData.postUpdateBuffer);
            state.adsUnitData.matchToWaitBeforeNextInter = 5;
            // That display set postUpdateBuffer to 1, so the gap shrinks to 6 - 1 = 5 and 5
            // matches now suffice.
            Assert.True(inter.PlayerCanSeeNextInterstitial());

            // No more than the daily maximum; a negative maximum is unlimited.
            inter.NbViewsThisDay = 4;
            Assert.False(inter.PlayerCanSeeNextInterstitial());
            // A timer built directly with maxPerDay -1 and displayProbability 100 may show
            // although nothing limits it.
            var unlimited = new AdsUnitTimer(0, 0, 0, inter.Config, new AdsUnitSegmentation { maxPerDay = -1, displayProbability = 100 }, 50);
            Assert.True(unlimited.PlayerCanSeeNextInterstitial());
        }

        [Fact]
        public void InterstitialWaitsForAGameStateAndItsAdsData()
        {
            TestEngine.Reset();
            StartAds();
            AdsUnitTimer inter = AdsUnitTimerManager.Instance.GetTimer(AdsUnitType.INTER_WORLD_MAP);
            // Without NewGame the interstitial is refused; with a game state whose adsUnitData is
            // null it is still refused, and a show attempt counts no view.
            Assert.False(inter.PlayerCanSeeNextInterstitial());
            NewGame().adsUnitData = null;
            Assert.False(inter.PlayerCanSeeNextInterstitial());
            inter.ShowNextInterstitial();
            Assert.Equal(0, inter.NbViewsThisDay);
        }

        [Fact]
        public void RewardedVideoReportsTheRewardOnCompletionAndNoneWhenClosedEarlyOrUnavailable()
        {
            TestEngine.Reset();
            IronSourceManager ads = StartAds();
            List<bool> notRewarded = AdsUnitEvents();
            var fetched = new List<bool>();
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, fetched.Add);
            EngineHost.RunFrames(2);
            Assert.Equal(new[] { true }, fetched);
            Animator blackScreen = ads.GetComponent<Animator>();

            Assert.True(ads.RewardVideoAvailable());
            ads.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.Staff);
            // Launching only raises the black screen; the video itself starts in
            // LaunchAdUnitAfterTransition.
            Assert.True(blackScreen.IsTriggerSet("Display"));
            ads.LaunchAdUnitAfterTransition();
            Assert.Equal(new[] { "Rewarded" }, AdinCubeStandIn.shown);
            EngineHost.RunFrames(5);
            Assert.Equal(new[] { false }, notRewarded);
            // A completed video pushes false on GEVENT_ADS_UNIT, and its close triggers the second
            // fetch.
            Assert.Equal(2, AdinCubeStandIn.fetchCount);   // the next video is fetched on close
            Assert.Equal(new[] { true, true }, fetched);

            // Closed before its end: no reward, once the 2-second grace has passed.
            AdinCubeStandIn.closeBeforeEnd = true;
            Assert.True(ads.RewardVideoAvailable());
            ads.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.Energy);
            ads.LaunchAdUnitAfterTransition();
            // Set after the launch, so only the refetch that follows this video's close fails.
            AdinCubeStandIn.fetchFails = true;   // the next fetch fails
            EngineHost.RunFrames(5);
            // Five frames are too few: the unrewarded result waits out the grace and arrives
            // within the next 70 frames.
            Assert.Single(notRewarded);
            EngineHost.RunFrames(70);
            Assert.Equal(new[] { false, true }, notRewarded);

            // No video ready: the black screen goes away and the cycle ends unrewarded.
            Assert.False(fetched.Last());
            Assert.False(ads.RewardVideoAvailable());
            // Cleared so the check below sees a Dismiss raised by this launch, not one left from
            // before.
            blackScreen.ResetTrigger("Dismiss");
            ads.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.BankHC);
            ads.LaunchAdUnitAfterTransition();
            Assert.True(blackScreen.IsTriggerSet("Dismiss"));
            EngineHost.RunFrames(80);
            // The unrewarded true arrives within 80 frames, and shown stays at 2 because nothing
            // played.
            Assert.Equal(new[] { false, true, true }, notRewarded);
            Assert.Equal(2, AdinCubeStandIn.shown.Count);
        }

        [Fact]
        public void DebugBuildOverridesAdAvailabilityAndCanSkipTheAd()
        {
            TestEngine.Reset();
            // In a debug build the availability fields on PersistentData override what the SDK
            // reports.
            EngineHost.isDebugBuild = true;
            IronSourceManager ads = StartAds();
            List<bool> notRewarded = AdsUnitEvents();
            Assert.False(ads.RewardVideoAvailable());   // nothing fetched yet
            // Value 1 forces both ad kinds available before anything was fetched; value 2 below
            // forces them unavailable although a video has since been fetched.
            PersistentData.Instance.m_DebugAdRewardedVideoAvailability = 1;
            PersistentData.Instance.m_DebugAdInterstitialAvailability = 1;
            Assert.True(ads.RewardVideoAvailable());
            Assert.True(ads.InterstitialAvailable());
            EngineHost.RunFrames(2);
            PersistentData.Instance.m_DebugAdRewardedVideoAvailability = 2;
            PersistentData.Instance.m_DebugAdInterstitialAvailability = 2;
            Assert.False(ads.RewardVideoAvailable());
            Assert.False(ads.InterstitialAvailable());
            // The debug build also logs SDK callbacks natively, here the fetch.
            Assert.Contains("OnAdFetched", AdinCubeStandIn.nativeLogs);

            // Skipping: a rewarded view without the SDK.
            PersistentData.Instance.DebugSkipAdsUnit = true;
            ads.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.WorldMap);
            ads.LaunchAdUnitAfterTransition();
            Assert.Equal(new[] { false }, notRewarded);
            Assert.Empty(AdinCubeStandIn.shown);
        }

        [Fact]
        public void InterstitialCallbacksLogTheirOwnNames()
        {
            TestEngine.Reset();
            EngineHost.isDebugBuild = true;
            IronSourceManager ads = StartAds();
            ads.OnInterstitialClicked();
            ads.OnInterstitialHidden();
            // The debug build logs each callback's own name, in call order.
            Assert.Equal(new[] { "OnInterstitialClicked", "OnInterstitialHidden" }, AdinCubeStandIn.nativeLogs);
        }

        // Job: consent popup of the ad SDK
        [Fact]
        public void AdSdkConsentIsAskedOnceAtStartAndItsAnalyticsSentOnce()
        {
            TestEngine.Reset();
            IronSourceManager ads = StartAds();
            Assert.Equal("YOUR_ADINCUBE_ANDROID_APP_KEY", AdinCubeStandIn.androidAppKey);
            Assert.Equal(1, AdinCubeStandIn.consentAskedCount);
            // Start asks for consent once and fetches once.
            Assert.Equal(1, AdinCubeStandIn.fetchCount);
            // Built without FreshProcess, the static init flags are still set, so no second
            // consent request follows.
            TestEngine.Build<IronSourceManager>();   // a second manager sets nothing up again
            Assert.Equal(1, AdinCubeStandIn.consentAskedCount);
            EngineHost.RunFrames(2);
            Assert.Equal(1, Count("adincube_consent_popup_displayed"));
            Assert.Equal(true, AnalyticsService.events.First(e => e.name == "adincube_consent_popup_displayed").parameters["displayed"]);
            // This PlayerPrefs flag marks the consent analytics as sent; FreshProcess leaves
            // PlayerPrefs alone, so it survives the restart below.
            Assert.Equal(1, PlayerPrefs.GetInt("AD_CONSENT_POPUP_ANALYTICS_SENT"));

            // Later answers (the SDK asks again before a video) send nothing more, nor does the next start.
            AdinCubeStandIn.consentAccepted = false;
            Assert.True(ads.RewardVideoAvailable());
            Assert.True(ads.LaunchRewardedVideoPlacement("RV-WM"));
            EngineHost.RunFrames(2);
            Assert.Contains("UserConsent.Declined", AdinCubeStandIn.events);
            Assert.Equal(1, Count("adincube_consent_popup_displayed"));
            StartAds();
            EngineHost.RunFrames(2);
            // Three requests: the first start, the one before the video, and the restart;
            // FreshProcess cleared the earlier events and the set flag stops a new one, so the
            // count is 0.
            Assert.Equal(3, AdinCubeStandIn.consentAskedCount);
            Assert.Equal(0, Count("adincube_consent_popup_displayed"));
        }
    }
}
