/*
 * Checks the game's social features against a fully booted game. Each test calls Boot to reset the
 * engine, empty the game server's users and run the boot scene. It then builds views and app flows
 * by hand, writing their private serialized fields by name through TestEngine. Popups are reached
 * through a Router: Screens adds the routes they return to, and the consent, like and like-success
 * flows add their own. Tests drive view callbacks, advance frames or send application focus, then
 * check hard currency, analytics events, router history and the savegame read back from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Analytics;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using DMV = LorriTra.DataModelView;

namespace LorriTra.Tests
{
    /// <summary>The social part: Facebook login and like, the consent popups, Instagram and the mailing list.</summary>
    public class SocialTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Comes from the class fixture, so one server serves every test in this class. Boot clears
        /// its user table so accounts made by an earlier test are not seen by a later one.
        /// </summary>
        private readonly GameServer m_Server;

        public SocialTests(GameServerFixture fixture)
        {
            m_Server = fixture.Server;
        }

        /// <summary>
        /// Boots the game as the start does (a new game, HC 20, the Facebook manager in the scene, the
        /// game-server stand-in answering) and gives the managed profile.
        /// </summary>
        private DMV.PlayerProfile Boot()
        {
            // The engine is reset before the boot scene is set up, and serverBaseUrl is assigned
            // before Build and RunBoot, so the URL is already in place when the boot runs.
            BootScene.SetUp(TestEngine.Reset());
            m_Server.Users.Clear();
            EngineHost.serverBaseUrl = m_Server.BaseUrl;
            BootScene.Build();
            // RunBoot reports whether the boot finished; if it did not, the test stops here before
            // any social check.
            Assert.True(BootScene.RunBoot());
            // Clearing after the boot means Sent only ever matches events raised by the test's own
            // steps.
            AnalyticsService.Clear();
            return PlayerHelpers.GetManagedPlayerProfile();
        }

        private static T Child<T>(string name = null) where T : Component
        {
            // Makes a root UI object named after the type unless a name is given, and returns the
            // added component; nothing parents it.
            return new GameObject(name ?? typeof(T).Name, typeof(RectTransform)).AddComponent<T>();
        }

        /// <summary>A popup prefab (inactive, as an asset) with an Animator and its serialized parts as children.</summary>
        private static TView Prefab<TView>(params (string field, Type type)[] parts) where TView : BaseAnimatorAppFlowView
        {
            // The template is deactivated before its components are added, so Unity does not run
            // their Awake or OnEnable until a copy is activated.
            GameObject prefab = new GameObject(typeof(TView).Name, typeof(RectTransform));
            prefab.SetActive(false);
            // The Animator sits on the root beside the view; tests later reach it through
            // view.animator.
            prefab.AddComponent<Animator>();
            TView view = prefab.AddComponent<TView>();
            // Each part becomes a child named after its field, and its component is stored in the
            // view's private field of that name. For example, ("m_OptIn", typeof(Toggle)) gives a
            // child "m_OptIn" whose Toggle is written into view.m_OptIn.
            foreach ((string field, Type type) in parts)
            {
                GameObject part = new GameObject(field, typeof(RectTransform));
                part.transform.SetParent(prefab.transform, false);
                // Reuses a component of that type if the child already has one (a RectTransform
                // part would), otherwise adds one.
                TestEngine.Set(view, field, part.GetComponent(type) ?? part.AddComponent(type));
            }
            return view;
        }

        private static TFlow Flow<TFlow>(Router router, string route, BaseAnimatorAppFlowView prefab) where TFlow : AppFlow
        {
            // The setup lambda writes m_Route and m_Prefab on the flow, and the router's transform
            // and the route go to TestEngine.Build with it.
            return TestEngine.Build<TFlow>(f => { TestEngine.Set(f, "m_Route", route); TestEngine.Set(f, "m_Prefab", prefab); }, router.transform, route);
        }

        private static T Part<T>(AppFlow flow, string field) where T : Component
        {
            // Goes two fields deep: first the flow's m_Instance, then the named field on that
            // object, cast to T. The tests call it only after the flow's route has been
            // dispatched.
            return (T)TestEngine.Get(TestEngine.Get(flow, "m_Instance"), field);
        }

        /// <summary>A router with the screens the social popups go back to.</summary>
        private static Router Screens()
        {
            // Only the routes of these three screens are checked; each uses an XPLevelUpAppFlow
            // with a bare view prefab that has no parts.
            Router router = TestEngine.Build<Router>();
            foreach (string route in new[] { "/home", "/home/settings", "/home/tennisClub" })
                Flow<XPLevelUpAppFlow>(router, route, Prefab<BaseAnimatorAppFlowView>());
            return router;
        }

        private static GDPRPopupAppFlow ConsentFlow(Router router)
        {
            // Supplies every view field the consent tests touch: both login buttons, the opt-in
            // toggle, both animators, the five texts and the canvas group.
            return Flow<GDPRPopupAppFlow>(router, "/home/GDPRPopup", Prefab<GDPRPopupAppFlowView>(
                ("m_loginButton", typeof(Button)), ("m_firstLoginButton", typeof(Button)), ("m_animator", typeof(Animator)),
                ("m_OptIn", typeof(Toggle)), ("m_noConnectionPopupAnimator", typeof(Animator)), ("m_titleText", typeof(Text)),
                ("m_subtitleText", typeof(Text)), ("m_textText", typeof(Text)), ("m_optinText", typeof(Text)),
                ("m_closeText", typeof(Text)), ("m_CanvasGroup", typeof(CanvasGroup))));
        }

        private static FacebookLikePopupAppFlow LikePopupFlow(Router router)
        {
            return Flow<FacebookLikePopupAppFlow>(router, "/home/facebookLikePopup", Prefab<FacebookLikePopupAppFlowView>(
                ("m_CurrencyRewardLogin", typeof(Text)), ("m_CurrencyRewardLike", typeof(Text))));
        }

        private static FacebookLikeSuccessPopupAppFlow SuccessFlow(Router router)
        {
            return Flow<FacebookLikeSuccessPopupAppFlow>(router, "/home/facebookLikeSuccessPopup", Prefab<FacebookLikeSuccessPopupAppFlowView>(
                ("m_nameField", typeof(Text)), ("m_currencyReward", typeof(Text))));
        }

        /// <summary>Signs the local user in with the Facebook consent already given.</summary>
        private static void LogIn()
        {
            // The consent flag is set first, so SendFacebookLogin logs in directly. The settings
            // test shows that a saved consent skips the consent popup.
            Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = true;
            FacebookManager.Instance.SendFacebookLogin();
        }

        private static bool Sent(string eventName, string source)
        {
            // An event matches only when both its name and its "source" parameter are equal.
            // object.Equals compares the values, not the references.
            return AnalyticsService.events.Any(e => e.name == eventName && Equals(e.parameters["source"], source));
        }

        private static GameState Reloaded()
        {
            // Reads the savegame back from disk, so an assert on the result shows the change was
            // written out, not only held in Game.currentGameState.
            return Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));
        }

        private static GameState.InGameNotificationEntity Notification(GameState state, InGameNotificationZoneType zone)
        {
            // Returns null when the zone has no entry; the notification test relies on that to
            // show nothing was saved.
            return state.notificationEntities.FirstOrDefault(n => n.notificationType == zone);
        }

        // ----- Jobs -----

        [Fact]
        public void FirstLoginRewardWidgetsAndNotification()
        {
            // Covers the login popup content, the reward widgets and the notification raised by
            // the first-login reward popup.
            Boot();
            GameObject top = new GameObject("Top"), middle = new GameObject("Middle"), reward = new GameObject("Reward");
            FacebookLoginPopup popup = TestEngine.Build<FacebookLoginPopup>(p => { TestEngine.Set(p, "m_TopContent", top); TestEngine.Set(p, "m_MiddleContent", middle); });
            FacebookRewardDisplayer displayer = TestEngine.Build<FacebookRewardDisplayer>(d => TestEngine.Set(d, "m_Reward", reward));
            Text amount = Child<Text>();
            FacebookSetRewardInPopup setReward = TestEngine.Build<FacebookSetRewardInPopup>(s => TestEngine.Set(s, "m_TextHardCurrency", amount));

            // SetLoginPopup switches the top and middle content together: false hides both, true
            // shows both.
            popup.SetLoginPopup(false);
            Assert.False(top.activeSelf || middle.activeSelf);
            popup.SetLoginPopup(true);
            Assert.True(top.activeSelf && middle.activeSelf);
            reward.SetActive(false);
            // A fresh SocialInfo has the first-login reward not yet collected. So the displayer
            // activates the reward object, which was hidden just before, and the amount text reads
            // 15.
            Game.currentGameState.socialInfo = new GameState.SocialInfo();
            displayer.UpdateData();
            setReward.UpdateData();
            Assert.True(reward.activeSelf);
            Assert.Equal("15", amount.text);

            // The reward popup of the first login badges the settings tabs but the one open.
            PersistentData.Instance.currentSettingsTab = SettingsTab.GameSave;
            FacebookFirstLoginRewardAppFlowView view = TestEngine.Build<FacebookFirstLoginRewardAppFlowView>();
            view.Show();
            // Counts are read per zone, so the login and logout zones of the settings tabs are
            // independent.
            Assert.Equal(1, InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogin));
            Assert.Equal(0, InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogout));
            // The badge is also written to the savegame at once, with a saved count of 1.
            Assert.Equal(1, Notification(Reloaded(), InGameNotificationZoneType.SettingsFacebookLogin).notificationCount);

            // The displayer reads the flag on each UpdateData rather than keeping it, so
            // collecting the reward hides it on the next call.
            Game.currentGameState.socialInfo.firstLoginHcRewardCollected = true;
            displayer.UpdateData();
            Assert.False(reward.activeSelf);
        }

        [Fact]
        public void InstagramFollowBlockAndMailingListBlock()
        {
            Boot();
            TestEngine.Build<Router>();
            Animator animator = Child<Animator>();
            Text reward = Child<Text>();
            SocialInstagramSettings instagram = TestEngine.Build<SocialInstagramSettings>(s =>
            {
                TestEngine.Set(s, "m_InstagramSettingsAnimator", animator);
                TestEngine.Set(s, "m_TSAccountImage", Child<Image>());
                TestEngine.Set(s, "m_CurrencyReward", reward);
            });
            // One frame lets the block start up; afterwards the Instagram status exists in the
            // game state.
            EngineHost.RunFrames(1);
            Assert.NotNull(Game.currentGameState.socialInfo.instagramPopupStatus);
            // Turning the object off and on runs its enable handling again. That fills the reward
            // text and sets the InstagramDisplayReward trigger, because nothing has been followed
            // yet.
            instagram.gameObject.SetActive(false);
            instagram.gameObject.SetActive(true);
            Assert.Equal("Follow us: +10 HC", reward.text);
            Assert.True(animator.IsTriggerSet("InstagramDisplayReward"));
            // With the default layout the follow opens the page directly. Single also proves that
            // only one URL was opened.
            instagram.OnInstagramFollowButtonPressed();
            Assert.Equal("https://www.instagram.com/lorritra", EngineHost.openedUrls.Single());

            Text title = Child<Text>(), subtitle = Child<Text>(), button = Child<Text>();
            MailingListBlock mailing = TestEngine.Build<MailingListBlock>(m =>
            {
                TestEngine.Set(m, "m_Title", title);
                TestEngine.Set(m, "m_Subtitle", subtitle);
                TestEngine.Set(m, "m_ButtonText", button);
                TestEngine.Set(m, "m_Logo", Child<Image>());
            });
            mailing.gameObject.SetActive(false);
            // Given a configuration and a displayed settings row, Initialize turns the hidden
            // block back on and fills the title, subtitle and button texts.
            mailing.Initialize(GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration());
            Assert.True(mailing.gameObject.activeSelf);
            Assert.Equal(new[] { "Newsletter", "News and gifts by e-mail", "Sign up" }, new[] { title.text, subtitle.text, button.text });
            mailing.OnClickButton();
            // Last is used because the Instagram page is already in openedUrls from earlier in
            // this test.
            Assert.Equal("https://newsletter.lorritra.example/signup", EngineHost.openedUrls.Last());
            // Opening the signup page logs an analytics event tagged with the Settings screen.
            Assert.True(Sent("mailing_list_url_displayed", "Settings"));
        }

        [Fact]
        public void LoginBlockLogsInThroughTheConsentPopupSyncsTheAccountShowsTheUserAndLogsOut()
        {
            // Follows one account from consent to login to logout and a second login. The currency
            // checks start from the 20 HC that Boot leaves.
            DMV.PlayerProfile profile = Boot();
            Router router = Screens();
            GDPRPopupAppFlow consent = ConsentFlow(router);
            // The settings route is dispatched first, so the consent popup has a route to return
            // to.
            Router.DispatchTo(new Request("/home/settings"), true);
            Animator block = Child<Animator>(), settings = Child<Animator>();
            Image picture = Child<Image>();
            Text name = Child<Text>(), reward = Child<Text>();
            SocialFacebookLogin login = TestEngine.Build<SocialFacebookLogin>(l =>
            {
                TestEngine.Set(l, "m_SocialFacebookLoginAnimator", block);
                TestEngine.Set(l, "m_SettingsFlowAnimator", settings);
                TestEngine.Set(l, "m_UserPicture", picture);
                TestEngine.Set(l, "m_UserName", name);
                TestEngine.Set(l, "m_CurrencyReward", reward);
            });
            // One frame lets the block read the state: not logged in and reward unpaid, so it sets
            // FirstLogin and shows the 15 HC reward.
            EngineHost.RunFrames(1);
            Assert.True(block.IsTriggerSet("FirstLogin"));
            Assert.Equal("+15 HC", reward.text);

            // Without a saved consent the request opens the consent popup instead of logging in,
            // which is why Facebook is not ready yet.
            login.OnFacebookLoginRequestedFromSettingsGameSave();
            Assert.False(FacebookManager.Instance.IsFacebookReady());
            GDPRPopupAppFlowView view = (GDPRPopupAppFlowView)TestEngine.Get(consent, "m_Instance");
            Toggle optIn = Part<Toggle>(consent, "m_OptIn");
            // The test calls OnOptInValueChanged itself after setting isOn, instead of relying on
            // the toggle's listeners.
            optIn.isOn = true;
            view.OnOptInValueChanged(optIn);
            view.OnLoginClick();
            // Two frames let the login and the account sync with the game server complete.
            EngineHost.RunFrames(2);
            Assert.True(FacebookManager.Instance.IsFacebookReady());
            // The server now holds the account under its Facebook id, with the local player's
            // name.
            Assert.Equal("Local Player", m_Server.Users["FB_10000000000001"].Name);
            // 20 HC from the boot plus the 15 HC first-login reward gives 35. The reward flag is
            // also saved.
            Assert.Equal(35, profile.inventory.hardCurrency);
            Assert.True(Reloaded().socialInfo.firstLoginHcRewardCollected);
            Assert.Equal(new[] { "Local Player", "Local Player" }, new[] { name.text, picture.sprite.name });
            Assert.True(block.IsTriggerSet("Logout"));
            Assert.True(settings.GetBool("FacebookConnected"));

            // Logout first shows the confirmation popup; only OnLogoutConfirmed ends the session.
            login.OnFacebookLogOutRequested();
            Assert.True(((GameObject)TestEngine.Get(FacebookManager.Instance, "m_LogoutPopUp")).activeSelf);
            FacebookManager.Instance.OnLogoutConfirmed();
            Assert.False(FacebookManager.Instance.IsFacebookReady());
            // After logout the block shows NormalLogin rather than FirstLogin, because the
            // first-login reward is already collected.
            Assert.True(block.IsTriggerSet("NormalLogin"));
            Assert.False(settings.GetBool("FacebookConnected"));

            // The consent is saved: the next login needs no popup and pays no second reward.
            login.OnFacebookLoginRequestedFromSettingsGameSave();
            Assert.True(FacebookManager.Instance.IsFacebookReady());
            // Still 35: the first-login reward is paid only once per savegame.
            Assert.Equal(35, profile.inventory.hardCurrency);
        }

        [Fact]
        public void LikePopupShowsByItsTablesCreditsTheFirstLikeOnceAndWaitsItsLaterChoice()
        {
            // Follows the like popup from its display rules through the first like, the later
            // waits and the never-again choice.
            DMV.PlayerProfile profile = Boot();
            Router router = Screens();
            FacebookLikePopupAppFlow flow = LikePopupFlow(router);
            FacebookLikeSuccessPopupAppFlow success = SuccessFlow(router);
            DataModel.FacebookLikePopupObject config = GameConfiguration.facebookLikePopupObject;
            Game.currentGameState.socialInfo.facebookLikePopupStatus = new GameState.FacebookLikePopupStatus();
            Assert.False(config.CanDisplay()); // season 0, week 0: before the table's week 10 of season 1
            Game.currentGameState.currentSeason = 1;
            Game.currentGameState.currentWeek = 10;
            Assert.True(config.CanDisplay());
            // With no rating and no login the chance is 0.20. The test then sets a 5-star rating
            // and logs in before the chance reads 0.35, so these asserts do not show which change
            // raises it.
            Assert.Equal(0.20f, config.DisplayProbability(), 3);
            Game.currentGameState.appRatingPopupStatus = new GameState.AppRatingPopupStatus { userRating = 5 };
            LogIn();
            Assert.Equal(0.35f, config.DisplayProbability(), 3);

            // Dispatching the route logs the display event with the WorldMap source.
            Router.DispatchTo(new Request("/home/facebookLikePopup"), true);
            Assert.True(Sent("fb_like_popup_displayed", "WorldMap"));
            EngineHost.RunFrames(1);
            Assert.Equal("Like: +10 HC", Part<Text>(flow, "m_CurrencyRewardLike").text);
            FacebookLikePopupAppFlowView view = (FacebookLikePopupAppFlowView)TestEngine.Get(flow, "m_Instance");
            // The like takes effect when the app regains focus. That pays 10 HC on top of 20 from
            // the boot and 15 from the first login made by LogIn.
            view.OnFacebookFirstLikeRequest();
            EngineHost.SendApplicationFocus(true);
            Assert.Equal(20 + 15 + 10, profile.inventory.hardCurrency);
            Assert.True(Reloaded().socialInfo.firstLikeHcRewardCollected);
            // After the first like the router goes on to the success popup.
            Assert.Equal("/home/facebookLikeSuccessPopup", router.history.Last().url);

            // Later: the row of 0 displays waits 4 weeks from week 62 played (season 1 of 52 weeks, week 10).
            Assert.Equal(66, Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay);
            // Week 10 of season 1 is before the saved wait of 66. Moving to week 14 gives 52 + 14
            // = 66 weeks played, which reaches it.
            Assert.False(config.CanDisplay());
            Game.currentGameState.currentWeek = 14;
            Assert.True(config.CanDisplay());

            ((FacebookLikeSuccessPopupAppFlowView)TestEngine.Get(success, "m_Instance")).OnClickButton();
            Assert.Equal("/home", router.history.Last().url);
            // A later like through the popup pays nothing more, so the total stays at 45.
            view.OnFacebookNormalLikeRequest();
            EngineHost.SendApplicationFocus(true);
            Assert.Equal(45, profile.inventory.hardCurrency);

            // OnNerverAgainRequest saves neverAskAgain, which blocks display even though week 14
            // meets the wait.
            view.OnNerverAgainRequest();
            Assert.True(Reloaded().socialInfo.facebookLikePopupStatus.neverAskAgain);
            Assert.False(config.CanDisplay());
        }

        [Fact]
        public void LikeButtonInSettingsCreditsTheFirstLikeAndTheSuccessPopupReturnsToSettings()
        {
            // Login comes before the settings block is built, so on its first frame the block
            // shows the unpaid first-like state.
            DMV.PlayerProfile profile = Boot();
            Router router = Screens();
            FacebookLikeSuccessPopupAppFlow success = SuccessFlow(router);
            LogIn();
            Router.DispatchTo(new Request("/home/settings"), true);
            Animator animator = Child<Animator>();
            Text reward = Child<Text>();
            FacebookLikeSettings like = TestEngine.Build<FacebookLikeSettings>(l =>
            {
                TestEngine.Set(l, "m_FacebookLikeSettingsAnimator", animator);
                TestEngine.Set(l, "m_CurrencyReward", reward);
            });
            EngineHost.RunFrames(1);
            Assert.True(animator.IsTriggerSet("FirstLike"));
            Assert.Equal("Like: +10 HC", reward.text);
            // The page opens through the Facebook SDK and is recorded in FB.openedPages, not in
            // EngineHost.openedUrls.
            like.OnFacebookPageOpen();
            Assert.Equal("https://www.facebook.com/LorriTra", Facebook.Unity.FB.openedPages.Single());

            // As with the popup, the like pays its 10 HC when focus returns: 20 + 15 + 10 = 45.
            like.OnFacebookFirstLikeRequested();
            EngineHost.SendApplicationFocus(true);
            Assert.Equal(45, profile.inventory.hardCurrency);
            // Liking from settings also saves neverAskAgain, so the like popup will not ask again.
            Assert.True(Reloaded().socialInfo.facebookLikePopupStatus.neverAskAgain);
            Assert.True(animator.IsTriggerSet("Liked"));
            Assert.True(Sent("fb_like_welcome_to_fb_community_popup", "Settings"));
            // The success popup takes the user's name and the like reward from its texts.
            Assert.Equal("Welcome to the community, Local Player!", Part<Text>(success, "m_nameField").text);
            Assert.Equal("+10 HC", Part<Text>(success, "m_currencyReward").text);
            ((FacebookLikeSuccessPopupAppFlowView)TestEngine.Get(success, "m_Instance")).OnClickButton();
            // Because settings was the current route when the popup opened, the popup's button
            // returns there.
            Assert.Equal("/home/settings", router.history.Last().url);
        }

        [Fact]
        public void ConsentPopupEnablesLoginOnOptInSavesTheConsentThenRunsTheNextStep()
        {
            // Shows that the customer-support consent gate's next step runs only after the consent
            // has been saved.
            Boot();
            Router router = Screens();
            GDPRPopupAppFlow flow = ConsentFlow(router);
            Router.DispatchTo(new Request("/home/tennisClub"), true);
            List<string> ran = new List<string>();
            // The gate returns true when it opens the popup, and holds the lambda back as the next
            // step. The lambda reloads the savegame to tell whether the consent was written before
            // it ran.
            Assert.True(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, true, AppAnalytics.ScreenName.TennisClub,
                () => ran.Add(Reloaded().socialInfo.gdprHelpshiftPopupAgreed ? "after the save" : "before the save")));
            GDPRPopupAppFlowView view = (GDPRPopupAppFlowView)TestEngine.Get(flow, "m_Instance");
            Button login = Part<Button>(flow, "m_loginButton");
            Assert.Equal("Customer support", Part<Text>(flow, "m_titleText").text);
            Assert.True(Sent("helpshift_gdpr_popup_displayed", "TennisClub"));
            // The login button stays disabled until the opt-in is ticked.
            Assert.False(login.interactable);

            Toggle optIn = Part<Toggle>(flow, "m_OptIn");
            optIn.isOn = true;
            view.OnOptInValueChanged(optIn);
            Assert.True(login.interactable);
            Assert.True(Sent("helpshift_gdpr_optin_checked", "TennisClub"));
            // The click does not run the next step at once; it runs one frame later, after the
            // save, so only "after the save" is recorded.
            view.OnLoginClick();
            Assert.Empty(ran);
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "after the save" }, ran);
            // The popup then goes back to the tennis club route it was opened from.
            Assert.Equal("/home/tennisClub", router.history.Last().url);
        }

        // ----- Rules the jobs rest on -----

        [Fact]
        public void FailedLoginShowsTheConnectionLostPopupAndACancelledOneChangesNothing()
        {
            // Compares a cancelled login with a failed one. Neither changes the account, the
            // currency or the reward flag.
            DMV.PlayerProfile profile = Boot();
            GameObject connectionLost = (GameObject)TestEngine.Get(FacebookManager.Instance, "m_ConnectionLostPopUp");
            // A cancelled login is the user's choice, so the connection-lost popup stays hidden.
            Facebook.Unity.FB.loginCancelled = true;
            LogIn();
            Assert.False(connectionLost.activeSelf);
            Facebook.Unity.FB.loginCancelled = false;
            // A failing login shows the connection-lost popup after the two frames the login
            // needs.
            Facebook.Unity.FB.loginFails = true;
            LogIn();
            EngineHost.RunFrames(2);
            Assert.True(connectionLost.activeSelf);
            Assert.False(FacebookManager.Instance.IsFacebookReady());
            // No account reaches the server, and the hard currency stays at the 20 from the boot.
            Assert.Empty(m_Server.Users);
            Assert.Equal(20, profile.inventory.hardCurrency);
            Assert.False(Game.currentGameState.socialInfo.firstLoginHcRewardCollected);
        }

        [Fact]
        public void WithoutLikeCheckingComingBackCountsAsTheLikeAndTheLikePopupThenClosesAtOnce()
        {
            // Shows that, without like checking, returning to the app counts as the like.
            DMV.PlayerProfile profile = Boot();
            Router router = Screens();
            FacebookLikePopupAppFlow flow = LikePopupFlow(router);
            // With like checking off, FacebookManager does not ask the SDK whether the page was
            // liked.
            TestEngine.Set(FacebookManager.Instance, "m_CheckFacebookUserLike", false);
            LogIn();
            Router.DispatchTo(new Request("/home/facebookLikePopup"), true);
            FacebookLikePopupAppFlowView view = (FacebookLikePopupAppFlowView)TestEngine.Get(flow, "m_Instance");
            Animator animator = view.animator;
            Assert.False(animator.IsTriggerSet("Dismiss"));
            view.OnFacebookFirstLikeRequest();
            // Clearing the SDK state removes any record of the like, yet focus still pays the 10
            // HC, giving 45.
            Facebook.Unity.FB.Reset(); // the like never reaches the SDK
            EngineHost.SendApplicationFocus(true);
            Assert.Equal(45, profile.inventory.hardCurrency);

            // Shown more often than the later-choice table has rows: its last row's wait.
            Game.currentGameState.socialInfo.facebookLikePopupStatus.numberOfDisplayTimes = 7;
            // With the first-like reward collected, the dispatch dismisses the popup at once and
            // routes back to /home. It still sets the next wait before display.
            Router.DispatchTo(new Request("/home/facebookLikePopup"), true);
            Assert.True(animator.IsTriggerSet("Dismiss"));
            Assert.Equal("/home", router.history.Last().url);
            // The wait is counted from the weeks played now, not from a fixed week.
            Assert.Equal(PlayerHelpers.GetTotalNumberWeekPlayed() + 16, Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay);
        }

        [Fact]
        public void ConsentPopupClosesBackToThePreviousRouteAndWithoutConnectionRecordsNoConsent()
        {
            // Covers closing the Facebook consent popup and a login attempt with no connection.
            Boot();
            Router router = Screens();
            GDPRPopupAppFlow flow = ConsentFlow(router);
            Router.DispatchTo(new Request("/home/tennisClub"), true);
            List<string> ran = new List<string>();
            PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_FACEBOOK, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("login"));
            GDPRPopupAppFlowView view = (GDPRPopupAppFlowView)TestEngine.Get(flow, "m_Instance");
            Assert.Equal("Facebook login", Part<Text>(flow, "m_titleText").text);
            // As with the support consent, the first-login button is disabled until the opt-in is
            // ticked.
            Assert.False(Part<Button>(flow, "m_firstLoginButton").interactable);
            // Closing returns to the tennis club route without running the next step.
            view.OnCloseClick();
            Assert.Equal("/home/tennisClub", router.history.Last().url);

            PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_FACEBOOK, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("login"));
            // Internet is marked unavailable before the login click, so the click shows the
            // no-connection animator instead of saving consent.
            PersistentData.Instance.InternetAvailability = false;
            view.OnLoginClick();
            Assert.True(Part<Animator>(flow, "m_noConnectionPopupAnimator").IsTriggerSet("Show"));
            // Dismissing the no-connection popup also returns to the previous route. No step runs
            // and no Facebook consent is saved.
            view.OnNoConnectionPopupClick();
            Assert.Equal("/home/tennisClub", router.history.Last().url);
            Assert.Empty(ran);
            Assert.False(Game.currentGameState.socialInfo.gdprFacebookPopupAgreed);
        }


        [Fact]
        public void InstagramFollowGoesThroughThePopupWhenTheLayoutSaysSoAndHidesTheRewardOnceFollowed()
        {
            // Checks the reward text once Instagram is followed, and the popup route when the
            // layout asks for it.
            Boot();
            Router router = Screens();
            Text reward = Child<Text>();
            reward.text = "before";
            // With instagramFollowed already true, building the block leaves the reward text
            // untouched, so "before" remains.
            Game.currentGameState.socialInfo = new GameState.SocialInfo { instagramPopupStatus = new GameState.InstagramPopupStatus { instagramFollowed = true } };
            SocialInstagramSettings instagram = TestEngine.Build<SocialInstagramSettings>(s =>
            {
                TestEngine.Set(s, "m_InstagramSettingsAnimator", Child<Animator>());
                TestEngine.Set(s, "m_CurrencyReward", reward);
            });
            Assert.Equal("before", reward.text);

            // The first layout definition in GameConfiguration is changed in place, so the finally
            // block restores the flag for the tests that follow.
            FUOILayout layout = GameConfiguration.fuoiLayoutObject.definitions[0];
            layout.settingsDisplayThePopup = true;
            try
            {
                instagram.OnInstagramFollowButtonPressed();
            }
            finally
            {
                layout.settingsDisplayThePopup = false;
            }
            // With the popup flag on, no URL opens and the router goes to /home/FUOIPopup.
            Assert.Empty(EngineHost.openedUrls);
            Assert.Equal("/home/FUOIPopup", router.history.Last().url);
        }

        [Fact]
        public void MailingListBlockIsHiddenWithoutItsConfigurationOrWhenTheSettingsTableHidesIt()
        {
            // Covers the two ways the mailing list block stays hidden: no configuration, or its
            // settings row switched off.
            Boot();
            MailingListBlock mailing = TestEngine.Build<MailingListBlock>();
            // A null configuration hides the block, and its button then opens nothing.
            mailing.Initialize(null);
            Assert.False(mailing.gameObject.activeSelf);
            mailing.OnClickButton();
            Assert.Empty(EngineHost.openedUrls);

            // Single throws unless exactly one settings row has this id.
            SettingsBlock row = GameConfiguration.SettingsBlocksObject.definitions.Single(b => b.blockId == "ID_MAILING_LIST");
            // The block is made active first, so the hidden state afterwards comes from Initialize
            // reading the switched-off row. The row is restored in finally.
            mailing.gameObject.SetActive(true);
            row.isDisplayed = false;
            try
            {
                mailing.Initialize(GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration());
            }
            finally
            {
                row.isDisplayed = true;
            }
            Assert.False(mailing.gameObject.activeSelf);
        }

        [Fact]
        public void ConsentPopupOverTheBankHidesItsPageAndClosingGivesItBack()
        {
            // Checks that the bank page is hidden while the consent popup is open over it, and
            // given back on close.
            Boot();
            Router router = Screens();
            GDPRPopupAppFlow flow = ConsentFlow(router);
            GameObject bankPage = new GameObject("BankMainPage", typeof(RectTransform));
            CanvasGroup canvas = bankPage.AddComponent<CanvasGroup>();
            BackButtonAndroidInvokeButton back = bankPage.AddComponent<BackButtonAndroidInvokeButton>();
            // BankManager needs the page to hide and restore it.
            BankManager.Instance.m_BankMainPageObject = bankPage;
            Router.DispatchTo(new Request("/home"), true);
            // Opening from the bank with false as the flow flag drops the page's alpha to 0, makes
            // it non-interactive and disables its Android back button, so back does not act on the
            // hidden page.
            PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_FACEBOOK, false, AppAnalytics.ScreenName.Bank, () => { });
            Assert.Equal(new object[] { 0f, false, false }, new object[] { canvas.alpha, canvas.interactable, back.enabled });

            GDPRPopupAppFlowView view = (GDPRPopupAppFlowView)TestEngine.Get(flow, "m_Instance");
            // Closing from the bank keeps /home/GDPRPopup as the last route and plays the Dismiss
            // trigger. The back button is enabled again at once.
            view.OnCloseClick();
            Assert.Equal("/home/GDPRPopup", router.history.Last().url);
            Assert.True(view.animator.IsTriggerSet("Dismiss"));
            Assert.True(back.enabled);
            // The canvas group gets its alpha, interactability and raycast blocking back only when
            // the view is deactivated, which the test does by hand.
            view.gameObject.SetActive(false);
            Assert.Equal(new object[] { 1f, true, true }, new object[] { canvas.alpha, canvas.interactable, canvas.blocksRaycasts });
        }

        [Fact]
        public void NotificationsAddUpPerZoneAndAResetClearsOnlyTheShownCount()
        {
            // Covers per-zone counts, what a reset keeps and what a missing game state does.
            Boot();
            InGameNotificationManager notifications = InGameNotificationManager.Instance;
            // Counts add up within a zone, 2 + 1 = 3, and leave other zones at 0.
            notifications.AddNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, 2, false);
            notifications.AddNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, 1, false);
            Assert.Equal(3, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_OPTIONS));
            // With false as the last argument, nothing has reached the savegame yet.
            Assert.Null(Notification(Reloaded(), InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));

            // A reset clears only the shown count. The saved entry keeps a total of 3 with a count
            // of 0.
            notifications.ResetNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, true);
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));
            GameState.InGameNotificationEntity saved = Notification(Reloaded(), InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE);
            Assert.Equal(new[] { 0, 3 }, new[] { saved.notificationCount, saved.totalNotificationCount });

            // With no game state, AddNotification records nothing and the count reads 0, with no
            // exception.
            Game.currentGameState = null;
            notifications.AddNotification(InGameNotificationZoneType.SettingsFacebookLogin, 1, true);
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogin));
        }

        [Fact]
        public void ConsentGateOpensThePopupOnlyWhenItsRowIsOnAndNoConsentIsSaved()
        {
            // Covers when the consent gate opens the popup and when it runs the next step straight
            // away.
            Boot();
            Router router = Screens();
            List<string> ran = new List<string>();
            Game.currentGameState.socialInfo = new GameState.SocialInfo();

            // With no consent saved, the gate opens the popup and stores the popup id, the flow
            // flag and the source screen in PersistentData. The next step is held until
            // GDPRNextAction runs it.
            Assert.True(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, false, AppAnalytics.ScreenName.Bank, () => ran.Add("support")));
            Assert.Empty(ran);
            Assert.Equal("/home/GDPRPopup", router.history.Last().url);
            Assert.Equal(GDPRPopupsObject.ID_POPUP_HELPSHIFT, PersistentData.GDPRPopupState);
            Assert.False(PersistentData.GDPRComeFromFlow);
            Assert.Equal(AppAnalytics.ScreenName.Bank, PersistentData.GDPRComeFromScreen);
            PersistentData.GDPRNextAction();
            Assert.Equal(new[] { "support" }, ran);

            Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = true;
            // Once the consent is saved, the gate returns false and runs the step at once.
            Assert.False(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("agreed")));
            // The same happens for a popup id whose row is switched off: no popup, and the step
            // runs straight away.
            Assert.False(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_ADINCUBE_FIRST_VIDEO, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("row off")));
            Assert.Equal(new[] { "support", "agreed", "row off" }, ran);
            // Only the first call changed the route, so the history holds one entry.
            Assert.Single(router.history);
        }
    }
}
