/*
 * Drives the booted game through cloud restore, support download, the consent popup, achievement
 * rewards, the privacy flag, code rewards and the calendar page, and checks both the live
 * GameState and the save file read back from disk. All tests share one GameServer from the class
 * fixture, so Boot clears its users, saves and request log on a fresh start but keeps them across
 * a restart. Prefab makes an inactive view and Fill gives each unset serialized reference a child,
 * Flow hangs such a prefab under a router at a route, and Screens and Consent build on them for
 * the settings and consent popup paths. Each test must call Boot before any helper that reads
 * Game.currentGameState.
 */
using System;
using System.Linq;
using System.Reflection;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// What the screens change reaches the running game and the save (restores, the save-end
    /// event, achievement rewards, the privacy flag, the support consent, the level-up popup, the
    /// calendar's points panel).
    /// </summary>
    public class SaveFlowTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by every test in the class through IClassFixture, so its collections outlive a
        /// single test and are cleared by Boot.
        /// </summary>
        private readonly GameServer m_Server;
        /// <summary>
        /// Set by a fresh Boot and reused by Boot(true), so a fresh Boot must run first in each
        /// test that restarts.
        /// </summary>
        private string m_DataPath;

        public SaveFlowTests(GameServerFixture fixture)
        {
            m_Server = fixture.Server;
        }

        /// <summary>
        /// Starts the game as the host does, on a fresh device unless restart (then on the same data),
        /// with the server stand-in answering.
        /// </summary>
        private GameObject Boot(bool restart = false)
        {
            // A restart drops the in-memory state and points the boot scene at the same data
            // folder, so the next RunBoot loads whatever the earlier run saved; server state is
            // left as it was.
            if (restart)
            {
                Game.currentGameState = null;
                BootScene.SetUp(m_DataPath);
            }
            else
            {
                // Reset returns a new data folder, giving the test an empty device.
                m_DataPath = TestEngine.Reset();
                // The static m_Instance of both types is nulled through reflection so these
                // objects are created anew for this boot rather than carried over from an earlier
                // test in the same process.
                foreach (Type type in new[] { typeof(SendSaveToDorrobex), typeof(GetSaveFromDorrobex) })
                    type.GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                // The fixture's server is shared, so users, cloud saves, placed saves and requests
                // from other tests are wiped; counts such as Assert.Single on requests depend on
                // this.
                m_Server.Users.Clear();
                m_Server.CloudSaves.Clear();
                m_Server.PlacedSaves.Clear();
                m_Server.Requests.Clear();
            }
            EngineHost.serverBaseUrl = m_Server.BaseUrl;
            GameObject root = BootScene.Build();
            // A false result means boot did not finish, and the test fails here rather than on a
            // later null state.
            Assert.True(BootScene.RunBoot());
            return root;
        }

        /// <summary>
        /// Reads the live state and throws if Game.currentGameState is null.
        /// </summary>
        private static PlayerProfile Player => Game.currentGameState.playerProfileDB.player;

        /// <summary>
        /// Loads the savegame file from disk, so it shows only what has been saved, not unsaved
        /// in-memory changes.
        /// </summary>
        private static GameState Saved() => Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));

        /// <summary>
        /// A prefab as the Inspector holds it (inactive, with an Animator): every serialized component
        /// or GameObject field left unset gets a child of its own.
        /// </summary>
        private static T Prefab<T>(Transform parent = null) where T : Component
        {
            // Inactive, so Awake and OnEnable do not run while the test fills the component.
            GameObject prefab = new GameObject(typeof(T).Name, typeof(RectTransform), typeof(Animator));
            prefab.SetActive(false);
            prefab.transform.SetParent(parent, false);
            T view = prefab.AddComponent<T>();
            Fill(view);
            return view;
        }

        /// <summary>
        /// Walks from the runtime type up to, but not including, MonoBehaviour, so view must derive
        /// from it; DeclaredOnly gives each type only its own non-public fields, and base classes
        /// are reached by the walk.
        /// </summary>
        private static void Fill(Component view)
        {
            for (Type type = view.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetCustomAttribute<SerializeField>() != null && field.GetValue(view) == null
                        && (typeof(Component).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(GameObject)))
                    {
                        GameObject child = new GameObject(field.Name, typeof(RectTransform));
                        child.transform.SetParent(view.transform, false);
                        // A GameObject field gets the child itself, a Transform or RectTransform
                        // field gets the RectTransform the child was created with, and any other
                        // component type is added to the child.
                        field.SetValue(view, field.FieldType == typeof(GameObject) ? child : field.FieldType == typeof(Transform) || field.FieldType == typeof(RectTransform) ? child.transform : child.AddComponent(field.FieldType));
                    }
        }

        /// <summary>A flow of the router at route, showing its view's prefab.</summary>
        private static TView Flow<TFlow, TView>(Router router, string route, TView prefab = null) where TFlow : AppFlow where TView : Component
        {
            // With no prefab given, a blank one is made and filled by Prefab.
            prefab = prefab ?? Prefab<TView>();
            // The flow is built under the router, named after its route, with m_Route and m_Prefab
            // set in the configure callback.
            TestEngine.Build<TFlow>(f => { TestEngine.Set(f, "m_Route", route); TestEngine.Set(f, "m_Prefab", prefab); }, router.transform, route);
            return prefab;
        }

        /// <summary>
        /// Single throws when no active view of T, or more than one, is found, so this also checks
        /// exactly one such screen is showing.
        /// </summary>
        private static T Shown<T>(Router router) where T : Component => router.GetComponentsInChildren<T>().Single(v => v.gameObject.activeInHierarchy);

        /// <summary>A router with the home and settings screens and the consent popup (route /home/GDPRPopup).</summary>
        private static Router Screens()
        {
            // /home and /home/settings both use the generic popup flow with a plain animator view;
            // only the consent route has its own flow and view.
            Router router = TestEngine.Build<Router>();
            foreach (string route in new[] { "/home", "/home/settings" })
                Flow<GenericPopupAppFlow, BaseAnimatorAppFlowView>(router, route);
            Flow<GDPRPopupAppFlow, GDPRPopupAppFlowView>(router, "/home/GDPRPopup");
            return router;
        }

        /// <summary>Ticks the consent popup's opt-in and presses its login button.</summary>
        private static void Consent(Router router)
        {
            // Found as the only active consent view, so the consent route must already be showing.
            GDPRPopupAppFlowView popup = Shown<GDPRPopupAppFlowView>(router);
            Toggle optIn = (Toggle)TestEngine.Get(popup, "m_OptIn");
            optIn.isOn = true;
            // No listener is wired to this toggle here, so the opt-in handler is called directly
            // after setting it.
            popup.OnOptInValueChanged(optIn);
            popup.OnLoginClick();
            EngineHost.RunFrames(3);
        }

        // ---- Jobs

        /// <summary>Logs in to Facebook (consent given) and uploads the game to the Facebook cloud.</summary>
        private static FacebookCloudManager Upload()
        {
            // Consent is written into the state before logging in; each RunFrames gives the login
            // and then the upload frames for their server round trips.
            Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = true;
            FacebookManager.Instance.SendFacebookLogin();
            EngineHost.RunFrames(2);
            FacebookCloudManager.Instance.RequestManualSaveToCloud(false);
            EngineHost.RunFrames(2);
            return FacebookCloudManager.Instance;
        }

        [Fact]
        public void FacebookCloudRestoreIsTheRunningGameAndTheNextSave()
        {
            Boot();
            FacebookCloudManager cloud = Upload();
            // The soft currency at upload time is what the restore must bring back.
            int uploaded = Player.currency.softCurrency;

            // Changes made after the upload and saved locally: 777 soft currency and BREAK
            // progress of 2, which the later assert expects to have completed ACH_BREAK_2.
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(777);
            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BREAK, 2);
            Game.SaveGameState();
            // The confirm request and the confirmation each get two frames to fetch and apply the
            // cloud save.
            cloud.RequestRestoreSaveFromCloudConfirmPopup(false);
            EngineHost.RunFrames(2);
            cloud.OnRestoreConfirmed();
            EngineHost.RunFrames(2);
            // The restore replaces the local save, so the 777 credit and the ACH_BREAK_2
            // completion are gone.
            Assert.Equal(uploaded, Player.currency.softCurrency);
            Assert.False(AchievementsManager.Instance.m_AllAchievements["ACH_BREAK_2"].achievementDone);
            // The manager's achievement entries must be the very objects in the restored state's
            // achievementData, so later progress lands in the restored state.
            Assert.Same(Game.currentGameState.achievementData.First(), AchievementsManager.Instance.m_AllAchievements.Values.First());
            // Saving after the restore writes the restored values, so the next load keeps them.
            Game.SaveGameState();
            Assert.Equal(uploaded, Saved().playerProfileDB.player.currency.softCurrency);
        }

        [Fact]
        public void SupportSaveDownloadIsTheRunningGameAndTheNextSave()
        {
            Boot();
            // Boot starts the player at 500 soft currency, so the save placed on the server holds
            // 500 + 4000 = 4500.
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(4000);
            Game.SaveGameState();
            m_Server.PlaceSave(EngineHost.deviceUniqueIdentifier, System.IO.File.ReadAllBytes(UserData.GetSavegamePath(BootGame.savegameId)));
            // Credited after the save was placed, so the download must discard it: 4500 is
            // expected, not 5277.
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(777);

            // The URL lookup and the download are separate requests, each given its own frames;
            // the null arguments pass no callback.
            GetSaveFromDorrobex.Instance.GetURLForSettingsThenCall(null);
            EngineHost.RunFrames(2);
            GetSaveFromDorrobex.Instance.DownloadSaveThenCall(null);
            EngineHost.RunFrames(4);
            Assert.Equal(4500, Player.currency.softCurrency);
            Game.SaveGameState();
            Assert.Equal(4500, Saved().playerProfileDB.player.currency.softCurrency);
        }

        [Fact]
        public void FirstFacebookLoginFromTheSettingsConsentPopupLogsInOnceAndShowsTheLoginBlock()
        {
            Boot();
            Router router = Screens();
            // Settings is showing when the login starts, so the consent popup returns there
            // afterwards.
            Router.DispatchTo(new Request("/home/settings"), true);
            SocialFacebookLogin block = TestEngine.Build<SocialFacebookLogin>(Fill);
            // Hard currency before the first login, to measure the first-login reward.
            int hc = Player.currency.hardCurrency;

            // Logging in from settings routes to the consent popup; the login itself happens only
            // in Consent.
            block.OnFacebookLoginRequestedFromSettingsGameSave();
            Consent(router);
            // Exactly one create_user request reaches the server, so consenting logs in once.
            Assert.Single(m_Server.RequestsWithCode("create_user"));
            // Checked in the save file, so the first-login reward is both credited and written to
            // disk.
            Assert.Equal(hc + PlayerHelpers.GetSocialFirstLoginReward(), Saved().playerProfileDB.player.currency.hardCurrency);
            Assert.Equal(new[] { "/home/settings", "/home/GDPRPopup", "/home/settings" }, router.history.Select(r => r.url));
            // After an update, the block's animator has the Logout trigger set, the logged-in
            // state.
            block.DoPerformUpdate();
            Assert.True(((Animator)TestEngine.Get(block, "m_SocialFacebookLoginAnimator")).IsTriggerSet("Logout"));
        }

        [Fact]
        public void AchievementRewardsOfEachKindAreCreditedOnceAndKeptAfterARestart()
        {
            Boot();
            // No shipped achievement gives unlimited matches: the top-rank one does here.
            TopSeedAchievement topRank = GameConfiguration.achievements.Single(a => a.achievementId == "ACH_TOP_RANK");
            // The configuration entry is changed in place, so the finally block puts its HC reward
            // type back for other tests reading the same configuration.
            topRank.rewardType = EffectTypes.UnlimitedEnergy;
            try
            {
                // Together the five rewards sum to 5 hard currency, 200 soft currency, one energy
                // drink, 50 unlimited matches and one premium chest, as the asserts below check.
                string[] ids = { "ACH_TIEBREAK_1", "ACH_BREAK_2", "ACH_SURFACES", "ACH_GRAND_TOUR", "ACH_TOP_RANK" };
                (int hc, int sc) = (Player.currency.hardCurrency, Player.currency.softCurrency);
                foreach (string id in ids)
                {
                    AchievementsManager.Instance.m_AllAchievements[id].achievementDone = true; // as the match validators mark them
                    // Crediting twice checks that a second credit of a collected reward adds
                    // nothing.
                    AchievementsManager.Instance.CreditAchievement(id);
                    AchievementsManager.Instance.CreditAchievement(id);
                }
                // Restarting on the same data proves the rewards and collected flags were saved,
                // not only applied in memory.
                Boot(true);
                Assert.Equal((hc + 5, sc + 200), (Player.currency.hardCurrency, Player.currency.softCurrency));
                Assert.Equal((1, 50), (Player.inventory.energyDrinkCount, Player.gameplay.unlimitedEnergyMatches));
                Assert.Equal("CHEST_PREMIUM_1", Assert.Single(Player.inventory.availableChests).chestClassId);
                Assert.All(ids, id => Assert.True(AchievementsManager.Instance.m_AllAchievements[id].achievementRewardCollected));
            }
            finally
            {
                topRank.rewardType = EffectTypes.HC;
            }
        }

        [Fact]
        public void PrivacyReadInTheSettingsIsStillReadAfterARestart()
        {
            Boot();
            // Built with an Animator, which its dismiss path drives.
            SettingsAppFlowView settings = TestEngine.Build<SettingsAppFlowView>(v => v.gameObject.AddComponent<Animator>());
            settings.OnClickDataPrivacy();
            settings.OnDismiss(); // the dismiss animation's end
            // The restart reads the flag back from disk, so OnDismiss must have saved it.
            Boot(true);
            Assert.True(Game.currentGameState.hasSeenDataPrivacy);
        }

        [Fact]
        public void ContactUsAsksForTheSupportConsentThenOpensSupport()
        {
            Boot();
            Router router = Screens();
            Router.DispatchTo(new Request("/home"), true);
            // With no support consent yet, contacting support routes to the consent popup instead
            // of opening a conversation.
            HelpshiftManager.Instance.ContactUs();
            Assert.Equal("/home/GDPRPopup", router.history.Last().url);
            Assert.Equal(0, Helpshift.HelpshiftSdk.conversationsShown);
            // Consenting opens the conversation the first request asked for and routes back to
            // /home.
            Consent(router);
            Assert.Equal(1, Helpshift.HelpshiftSdk.conversationsShown);
            Assert.Equal("/home", router.history.Last().url);
            // With consent given, a second request opens a conversation directly, making the count
            // 2.
            HelpshiftManager.Instance.ContactUs();
            Assert.Equal(2, Helpshift.HelpshiftSdk.conversationsShown);
        }

        [Fact]
        public void CodeRewardsThatLevelUpShowTheLevelUpPopupThenTheRemainingRewardsThenTheSettings()
        {
            Boot();
            Router router = Screens();
            // Adds the level-up and code-reward popups so the code's rewards can route between
            // them.
            Flow<XPLevelUpAppFlow, BaseAnimatorAppFlowView>(router, "/home/levelup");
            Flow<CodeContentPopupFlow, CodeContentPopupFlowView>(router, "/home/codeContentPopup");
            // The code grants 100 XP and 1000 soft currency, and the XP is expected to raise the
            // player to level 2.
            m_Server.AddCode(new RewardCode("LEVELTWO", new DateTime(2099, 1, 1, 0, 0, 0, DateTimeKind.Utc), 5, RewardCode.Row("CREDIT_XP", "100"), RewardCode.Row("CREDIT_SC", "1000")));
            Router.DispatchTo(new Request("/home/settings"), true);
            // A loose view used only to call its code handlers; it is not under the router.
            SettingsAppFlowView settings = Prefab<SettingsAppFlowView>();
            settings.OnValueCodeChange("LEVELTWO");
            settings.OnClickUseCode();
            EngineHost.RunFrames(2);
            // Read after the code request returns but before any popup click, so no reward is
            // credited yet and the final check expects sc + 1100.
            int sc = Player.currency.softCurrency;

            CodeContentPopupFlowView popup = router.GetComponentInChildren<CodeContentPopupFlowView>();
            // The first click shows a reward; ending the dismiss routes to the level-up popup
            // because the XP levels the player up.
            popup.OnClick();
            popup.SendRouteToNewPopup(); // the end of the dismiss animation
            Assert.Equal("/home/levelup", router.history.Last().url);
            ((BaseAnimatorAppFlowView)TestEngine.Get(router.GetComponentInChildren<XPLevelUpAppFlow>(), "m_Instance")).Dismiss();
            // Dismissing the level-up popup routes back to the code popup, which then shows the
            // remaining reward before returning to settings.
            Assert.Equal("/home/codeContentPopup", router.history.Last().url);
            popup.SendRouteToNewPopup();
            popup.OnClick();
            popup.SendRouteToNewPopup();
            Assert.Equal((2, sc + 100 + 1000), (Player.currency.experienceLevel, Player.currency.softCurrency));
            Assert.Equal("/home/settings", router.history.Last().url);
            // Once the last reward has been shown and the popup routes back, the pending code data
            // is cleared.
            Assert.Null(PersistentData.Instance.codeContentData);
        }

        [Fact]
        public void CalendarPageOfATournamentPlayedThisYearOnlyShowsNoPointsLastYear()
        {
            Boot();
            // A season-2 entry for MELBOURNE_OPEN with three matches won by the player and rank
            // moving from 50 to 42.
            TournamentCalendarSave save = new TournamentCalendarSave() { seasonNumber = 2, tournamentDefinitionId = "MELBOURNE_OPEN", rankBeforeTournament = 50, rankAfterTournament = 42 };
            save.playerTournamentMatchs.AddRange(new[] { true, true, true }.Select(won => new TournamentMatchCalendarSave() { player = Player.id, playerWon = won }));
            Game.currentGameState.calendarTournaments.Add(save); // as the tournament's end records it
            // The page prefab is filled; its points panel is found even while inactive and filled
            // in turn.
            CalendarDetailsPageAppFlowView page = Prefab<CalendarDetailsPageAppFlowView>();
            CalendarRankingPointsDetails points = page.GetComponentInChildren<CalendarRankingPointsDetails>(true);
            Fill(points);
            // The format and localization IDs the panel uses for its texts; the format joins a
            // number and a unit.
            foreach ((string field, string value) in new[] { ("m_FormatPointWon", "{0} {1}"), ("m_PointWonLocID", "ID_CALENDAR_DETAILS_POINT"), ("m_PointsWonLocID", "ID_CALENDAR_DETAILS_POINTS"), ("m_FormatRoundTournamentLocID", "ID_TOURNAMENT_ROUNDNAME_{0}_{1}") })
                TestEngine.Set(points, field, value);
            Router router = TestEngine.Build<Router>();
            Flow<CalendarDetailsPageAppFlow, CalendarDetailsPageAppFlowView>(router, "/home/calendar/details", page);
            (PersistentData.Instance.CalendarDetailsSeason, PersistentData.Instance.CalendarDetailsWeek) = (2, 1);

            // Season 2, week 1 is selected in PersistentData before the page is dispatched.
            Router.DispatchTo(new Request("/home/calendar/details"), true);
            points = router.GetComponentInChildren<CalendarRankingPointsDetails>();
            // Last year shows 0 pts and this year 250 pts, so the variation is 250 − 0 = +250 pts.
            Assert.Equal(new[] { "0 pts", "250 pts", "+250 pts" }, new[] { "m_PreviousPointsWon", "m_CurrentPointsWon", "m_PointsWonVariationBetweenYears" }.Select(f => ((Text)TestEngine.Get(points, f)).text));
            // The no-tournament text is active, matching a tournament with no entry for the other
            // year.
            Assert.True(((Text)TestEngine.Get(points, "m_NoneTournament")).gameObject.activeSelf);
        }

        // ---- Rules the jobs rest on

        [Fact]
        public void TheDailyRandomChestIsTheChestOfThePlayersRank()
        {
            Boot();
            // The daily achievement is marked done with a random chest and the rank set to 50; the
            // credited chest is resolved from that rank.
            GameState.AchievementData daily = AchievementsManager.Instance.m_AllAchievements["ACH_DAILY_BREAKS"];
            (daily.achievementDone, daily.dailyAchievementRandomChest, Player.gameplay.rank) = (true, "CHEST_RANDOM", 50);
            AchievementsManager.Instance.CreditAchievement("ACH_DAILY_BREAKS");
            // At rank 50 the random chest becomes CHEST_SILVER, read from the save file, so
            // crediting also saves.
            Assert.Equal("CHEST_SILVER", Assert.Single(Saved().playerProfileDB.player.inventory.availableChests).chestClassId);
        }

        [Fact]
        public void APopupLeftForAnotherRouteStaysLeftAndOneClosedWithNothingPostedGoesHome()
        {
            Boot();
            Router router = Screens();
            Flow<XPLevelUpAppFlow, BaseAnimatorAppFlowView>(router, "/home/levelup");
            // Leaving the level-up popup for settings and coming back keeps both in history;
            // dismissing it with no route posted appends /home.
            Router.DispatchTo(new Request("/home/levelup"), true);
            Router.DispatchTo(new Request("/home/settings"), true);
            Router.DispatchTo(new Request("/home/levelup"), true);
            ((BaseAnimatorAppFlowView)TestEngine.Get(router.GetComponentInChildren<XPLevelUpAppFlow>(), "m_Instance")).Dismiss();
            Assert.Equal(new[] { "/home/levelup", "/home/settings", "/home/levelup", "/home" }, router.history.Select(r => r.url));
        }

        [Fact]
        public void ACloudSaveThatDoesNotReadLeavesTheRunningGameWrittenBack()
        {
            Boot();
            FacebookCloudManager cloud = Upload();
            // Replaces the uploaded cloud save's bytes; the asserts then expect the restore to
            // leave the running game as it was.
            m_Server.CloudSaves.Values.Single().Bytes = new byte[] { 0xFF, 0xFF, 0xFF };
            // Credited after the upload, so a working restore would drop it; here it must stay.
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(777);
            int played = Player.currency.softCurrency;
            cloud.RequestRestoreSaveFromCloudConfirmPopup(false);
            EngineHost.RunFrames(2);
            cloud.OnRestoreConfirmed();
            EngineHost.RunFrames(2);
            Assert.Equal(played, Player.currency.softCurrency);
            // The save file holds the same value, so the running game is written back when the
            // cloud save cannot be loaded.
            Assert.Equal(played, Saved().playerProfileDB.player.currency.softCurrency);
        }
    }
}
