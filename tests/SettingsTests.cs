/*
 * Drives the settings screen, its language picker, the local notification callbacks, the support
 * e-mail button and the cloud, reminder and segment managers behind them, each test booting the
 * game afresh through Boot. SettingsScene builds the settings prefab by hand, with the home and
 * language picker flows on a router and a BlackScreenManager, and OpenSettings dispatches the
 * settings route and wires the toggles to the view as the prefab's listeners would. Tests then
 * call the view's handlers, run frames for server round trips, and check fields, animator
 * triggers, PersistentData, analytics events and the save on disk. Tests needing server content
 * start their own GameServer and pass its URL through Boot's setup.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Analytics;
using GooglePlayGames;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zone = LorriTra.DataModel.InGameNotificationZoneType;

namespace LorriTra.Tests
{
    /// <summary>
    /// The settings screen, the language picker, the local notification callbacks, the
    /// support e-mail and the managers they stand on.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>Starts the game as the host does: the boot scene built and run until boot is done.</summary>
        internal static GameObject Boot(System.Action setup = null)
        {
            // Reset runs before setup, so whatever setup sets on the host survives into the boot.
            TestEngine.Reset();
            // Nulls the static m_Instance of both types so each boot creates them anew instead of
            // reusing an earlier test's.
            foreach (System.Type type in new[] { typeof(SendSaveToDorrobex), typeof(GetSaveFromDorrobex) })
                type.GetField("m_Instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // Runs after the reset and before the boot scene is built, so the server URL, system
            // language or notification session id are in place when boot reads them.
            setup?.Invoke();
            // Cleared before boot, so analytics asserts see only events from this boot onward.
            AnalyticsService.Clear();
            GameObject root = BootScene.Build();
            Assert.True(BootScene.RunBoot());
            return root;
        }

        /// <summary>
        /// The most recent event with that name; Last throws if none was sent.
        /// </summary>
        static AnalyticsEvent LastEvent(string name) => AnalyticsService.events.Last(e => e.name == name);

        /// <summary>
        /// Reads a private field through TestEngine and casts it; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object view, string field) => (T)TestEngine.Get(view, field);

        /// <summary>
        /// The savegame file's bytes, compared with the server's cloud copy.
        /// </summary>
        static byte[] SaveBytes() => File.ReadAllBytes(UserData.GetSavegamePath(BootGame.savegameId));

        static GameState Saved() => Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));

        /// <summary>
        /// Tuple order: sound, music, MPH, notifications.
        /// </summary>
        static (bool, bool, bool, bool) Options(Settings s) => (s.playerWantSound, s.playerWantMusic, s.playerWantMPH, s.playerWantNotification);

        // ---- The settings screen as the program joins it

        /// <summary>A child object of parent with a component of T (and a RectTransform).</summary>
        internal static T Child<T>(Transform parent, string name) where T : Component
        {
            GameObject child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(parent, false);
            // For RectTransform the constructor already added one, so GetComponent returns it;
            // other types are added.
            return child.GetComponent<T>() ?? child.AddComponent<T>();
        }

        static GameObject Inactive(string name)
        {
            // Inactive, so components added to it do not start before a flow shows the prefab.
            GameObject gameObject = new GameObject(name);
            gameObject.SetActive(false);
            return gameObject;
        }

        /// <summary>
        /// The settings screen's prefab under the settings flow (route /home/settings) of a router that
        /// also has the home flow, and the managers of the scenes the screen opens from.
        /// </summary>
        internal static void SettingsScene()
        {
            EngineHost.Build(() =>
            {
                // One router holds the settings, home and language picker flows; the dispatches
                // and RouteButtons below reach it through Router.
                Router router = new GameObject("Router").AddComponent<Router>();
                GameObject prefab = Inactive("SettingsPrefab");
                Transform t = prefab.transform;
                prefab.AddComponent<Animator>();
                SettingsAppFlowView view = prefab.AddComponent<SettingsAppFlowView>();
                void Set(string field, object value) => TestEngine.Set(view, field, value);
                // Each option button carries an AnimatorBoolView for its state, a Toggle that
                // OpenSettings wires to the view, and a LateUpdateAnimatorTrigger.
                foreach (string field in new[] { "m_SfxButton", "m_MusicButton", "m_NotifButton", "m_SpeedUnitButton" })
                {
                    AnimatorBoolView button = Child<AnimatorBoolView>(t, field);
                    button.gameObject.AddComponent<Toggle>();
                    button.gameObject.AddComponent<LateUpdateAnimatorTrigger>();
                    Set(field, button);
                }
                foreach (string field in new[] { "m_SpeedUnitChosen", "m_DetailedSpeedText", "m_FacebookAutoSaveText", "m_CodeContentText", "m_ButtonSendSave", "m_ButtonSendSaveSent" })
                    Set(field, Child<Text>(t, field));
                // These fields take GameObjects, so each child's GameObject is passed rather than
                // its RectTransform.
                foreach (string field in new[] { "m_CloudSettings", "m_FacebookCloudNotification", "m_PersistentAssetsDownloadButtonHolder", "m_PersistentAssetsDownloadUpToDateHolder", "m_PersistentAssetsDownloadUnavailableHolder", "m_PastilleRetreiveSave", "m_DataPrivacyBlock" })
                    Set(field, Child<RectTransform>(t, field).gameObject);
                foreach (string field in new[] { "m_FacebookCloudAutoSaveController", "m_AnimatorButtonUseCode" })
                    Set(field, Child<Animator>(t, field));
                LanguageDisplayView language = Child<LanguageDisplayView>(t, "Language");
                TestEngine.Set(language, "m_Name", Child<Text>(language.transform, "Name"));
                TestEngine.Set(language, "m_Flag", Child<Image>(language.transform, "Flag"));
                Set("m_CurrentLanguage", language);
                UILimitedListNoData speeds = Child<UILimitedListNoData>(t, "SpeedChoice");
                // The speed list gets a MatchSpeedChoiceContainer child to hold its entries.
                Child<MatchSpeedChoiceContainer>(speeds.transform, "Container");
                Set("m_SpeedChoiceLayout", speeds);
                Set("m_SpeedChoiceCanvasGroup", speeds.gameObject.AddComponent<CanvasGroup>());
                GooglePlayLoginView google = Child<GooglePlayLoginView>(t, "GoogleLogin");
                // The Google login view has one animator, the leaderboard button whose IsLogged
                // bool the support tab test reads.
                TestEngine.Set(google, "m_Animators", new[] { Child<Animator>(google.transform, "LeaderBoardButton") });
                Set("m_GoogleLoginLeaderBoard", google);
                Set("m_FacebookAutoSaveCheckMark", Child<Image>(t, "CheckMark"));
                Set("m_InputField", Child<InputField>(t, "CodeField"));
                // Green and red are the colors the code field test expects for valid and invalid
                // codes.
                Set("m_CodeContentValidTextColor", Color.green);
                Set("m_CodeContentInvalidTextColor", Color.red);
                // The send-save button, whose post key and value the segment test reads to tell
                // the contact route from the sent-save state.
                RouteButton contact = Child<RouteButton>(t, "SendSaveSentButton");
                contact.gameObject.AddComponent<Button>();
                Set("m_RouteButtonSendSaveSent", contact);
                // Named LanguageButton so OpenLanguagePicker can find it, and routed to the
                // picker.
                RouteButton languages = Child<RouteButton>(t, "LanguageButton");
                languages.gameObject.AddComponent<Button>();
                TestEngine.Set(languages, "m_Url", "/home/settings/language");

                SettingsAppFlow flow = Child<SettingsAppFlow>(router.transform, "Settings");
                TestEngine.Set(flow, "m_Route", "/home/settings");
                // The flow's prefab is the view itself, with the children built above.
                TestEngine.Set(flow, "m_Prefab", view);
                GenericPopupAppFlow home = Child<GenericPopupAppFlow>(router.transform, "Home");
                TestEngine.Set(home, "m_Route", "/home");
                // Dismissing settings routes to /home, so a home flow must exist; its prefab is an
                // inactive plain animator view.
                TestEngine.Set(home, "m_Prefab", Inactive("HomePrefab").AddComponent<BaseAnimatorAppFlowView>());
                GenericPopupAppFlow picker = Child<GenericPopupAppFlow>(router.transform, "LanguagePicker");
                TestEngine.Set(picker, "m_Route", "/home/settings/language");
                TestEngine.Set(picker, "m_Prefab", LanguagePickerPrefab());

                // A BlackScreenManager with its filter, which the persistent asset download shows
                // while it runs.
                GameObject managers = new GameObject("Managers");
                BaseAnimatorAppFlowView filter = Child<BaseAnimatorAppFlowView>(managers.transform, "BlackFilter");
                filter.gameObject.AddComponent<Animator>();
                TestEngine.Set(managers.AddComponent<BlackScreenManager>(), "m_BlackFilter", filter);
            });
        }

        static Toggle ToggleOf(SettingsAppFlowView view, string field) => Field<Component>(view, field).GetComponent<Toggle>();

        /// <summary>Opens the screen by its route; its toggles call it as the prefab's listeners do.</summary>
        internal static SettingsAppFlowView OpenSettings()
        {
            // The view is looked up by type after the dispatch, since the flow creates it from the
            // prefab.
            OpenAgain();
            SettingsAppFlowView view = Object.FindObjectOfType<SettingsAppFlowView>();
            // Added after the dispatch, so setting isOn later calls the view's handlers; each call
            // of OpenSettings adds them once more.
            ToggleOf(view, "m_SfxButton").onValueChanged.AddListener(view.ToggleSounds);
            ToggleOf(view, "m_MusicButton").onValueChanged.AddListener(view.ToggleMusic);
            ToggleOf(view, "m_NotifButton").onValueChanged.AddListener(view.ToggleNotif);
            ToggleOf(view, "m_SpeedUnitButton").onValueChanged.AddListener(view.ToggleMPH);
            // Two frames let the screen finish opening before the test reads it.
            EngineHost.RunFrames(2);
            return view;
        }

        /// <summary>
        /// Reopens the route without adding listeners, for a view OpenSettings already wired.
        /// </summary>
        static void OpenAgain() => Router.DispatchTo(new LorriTra._Router.Request("/home/settings"), true);

        static AudioSource TaggedSource(string tag)
        {
            GameObject gameObject = new GameObject(tag + " source");
            gameObject.tag = tag;
            return gameObject.AddComponent<AudioSource>();
        }

        // ---- Jobs

        [Fact]
        public void SettingsScreenShowsItsTabsAndSavesTheChangedOptionsOnDismiss()
        {
            Boot();
            SettingsScene();
            // Sources tagged SFX and MUSIC, whose mute flags the sound and music toggles must
            // follow.
            AudioSource sfx = TaggedSource("SFX"), music = TaggedSource("MUSIC");
            // A notification on the game save tab makes that tab open first.
            InGameNotificationManager.Instance.AddNotification(Zone.NOTIFICATION_SETTINGS_GAME_SAVE, 1, false);
            SettingsAppFlowView view = OpenSettings();

            // The tab with a notification opens first, and its notification is reset.
            Assert.Equal(SettingsTab.GameSave, PersistentData.Instance.currentSettingsTab);
            Assert.True(view.animator.IsTriggerSet("ShowGameSave"));
            Assert.Equal(0, InGameNotificationManager.Instance.GetNotificationDisplayCount(Zone.NOTIFICATION_SETTINGS_GAME_SAVE));
            // Switching tabs dismisses the shown tab, shows the new one and records it as current.
            view.DisplayGameOptions();
            Assert.True(view.animator.IsTriggerSet("DismissGameSave"));
            Assert.True(view.animator.IsTriggerSet("ShowGameOptions"));
            Assert.Equal(SettingsTab.GameOptions, PersistentData.Instance.currentSettingsTab);
            // At boot the language is English, speeds are in km/h and the speed choice is locked;
            // a later test finds it open at experience level 3.
            Assert.Equal("English", Field<Text>(Field<object>(view, "m_CurrentLanguage"), "m_Name").text);
            Assert.Equal("Speeds in km/h", Field<Text>(view, "m_SpeedUnitChosen").text);
            Assert.Equal("Choose how fast your matches are played.", Field<Text>(view, "m_DetailedSpeedText").text);
            Assert.False(Field<CanvasGroup>(view, "m_SpeedChoiceCanvasGroup").interactable);

            // Each change reaches the view through the listeners OpenSettings added; notifications
            // go on and then off, which cancels scheduled notifications once.
            ToggleOf(view, "m_SfxButton").isOn = false;
            ToggleOf(view, "m_MusicButton").isOn = false;
            ToggleOf(view, "m_SpeedUnitButton").isOn = true;
            ToggleOf(view, "m_NotifButton").isOn = true;
            ToggleOf(view, "m_NotifButton").isOn = false;
            // The options change in memory at once; they reach the save only on OnDismiss.
            Assert.Equal((false, false, true, false), Options(Game.currentGameState.settings));
            Assert.True(sfx.mute);
            Assert.True(music.mute);
            Assert.Equal("Speeds in mph", Field<Text>(view, "m_SpeedUnitChosen").text);
            Assert.Equal("MPH", LastEvent("unit_speed_updated").parameters["unit"]);
            Assert.Equal(1, LocalNotification.cancelAllCount);

            // Dismissing clears the current tab and routes to /home; OnDismiss, the end of the
            // dismiss animation, writes the changed options to disk.
            view.DismissAndResetTab();
            Assert.Equal(SettingsTab.None, PersistentData.Instance.currentSettingsTab);
            Assert.Equal("/home", Router.instance.history.Last().url);
            view.OnDismiss();
            Assert.Equal((false, false, true, false), Options(Saved().settings));

            // Back on: unmuted again, and the screen reopens on game options.
            ToggleOf(view, "m_MusicButton").isOn = true;
            Assert.False(music.mute);
            // No notification is pending, so reopening shows game options, the last tab shown,
            // even though dismissing reset the current tab to None.
            OpenAgain();
            Assert.Equal(SettingsTab.GameOptions, PersistentData.Instance.currentSettingsTab);
        }

        [Fact]
        public void GameSaveTabSavesAndRestoresThroughBothCloudsRestoresPurchasesAndDownloadsThePersistentAssets()
        {
            using (GameServer server = new GameServer().Start())
            {
                // Live ops content lists one persistent bundle; the server serves its file below,
                // and the download writes it under that name.
                server.LiveOpsContent["serverAssetBundles"] = new[] { new Dictionary<string, string>
                {
                    { "assetName", "PersistentSprites" }, { "baseURL", "https://ts-segment.example/bundles/" }, { "filename", "persistent_sprites_v2" }
                } };
                Boot(() => EngineHost.serverBaseUrl = server.BaseUrl);
                SettingsScene();
                // A logged-in Facebook state with cloud auto-save on and its in-game notification
                // pending.
                Game.currentGameState.socialInfo = new GameState.SocialInfo
                {
                    dorrobexId = "FB_L1", dorrobexUserCreated = true, facebookCloudAutoSave = true, facebookCloudAutoSaveMustDiplayIngameNotification = true
                };
                // The server has a user with the same dorrobexId, so the cloud requests for FB_L1
                // have an account to act on.
                server.Users["FB_L1"] = new ServerUser { DorrobexId = "FB_L1", FacebookId = "L1", Name = "Local Player" };
                server.Bundles["persistent_sprites_v2"] = new byte[] { 1, 2, 3 };
                SettingsAppFlowView view = OpenSettings();
                view.DisplayGameSave();
                // Two frames for the tab's server requests and refresh.
                EngineHost.RunFrames(2);

                // Auto-save: shown on; the settings count as seen (the reminder drops), the badge until the button is pressed.
                Assert.True(Field<Animator>(view, "m_FacebookCloudAutoSaveController").GetBool("On"));
                Assert.Equal("Facebook auto-save\n      Enabled", Field<Text>(view, "m_FacebookAutoSaveText").text);
                Assert.True(Field<Image>(view, "m_FacebookAutoSaveCheckMark").enabled);
                Assert.True(Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen);
                Assert.Empty(Game.currentGameState.reminderSystem.pendingReminders);
                GameObject badge = Field<GameObject>(view, "m_FacebookCloudNotification");
                Assert.True(badge.activeSelf);
                // Pressing the auto-save button hides the badge and shows the cloud manager's
                // auto-save popup.
                view.OnAutoSaveFacebookCloudButtonPressed();
                Assert.False(badge.activeSelf);
                Assert.True(Field<GameObject>(FacebookCloudManager.Instance, "m_AutoSavePopup").activeSelf);

                // Facebook cloud: the save uploaded, then the restore offered.
                view.OnManualSaveFacebookButtonPressed();
                EngineHost.RunFrames(3);
                // The server's copy equals the savegame file byte for byte.
                Assert.Equal(SaveBytes(), server.CloudSaves["FB_L1"].Bytes);
                view.OnManualLoadFacebookButtonPressed();
                EngineHost.RunFrames(2);
                Assert.True(Field<GameObject>(FacebookCloudManager.Instance, "m_RestoreConfirmPopup").activeSelf);

                // Google cloud: the save stored, then restored in place of the local game once confirmed.
                view.SaveToCloud();
                // The Google save holds the game at 500 soft currency; setting 1 and saving
                // locally gives the restore something to replace.
                Assert.True(PlayGames.HasSavedGame("LorriTraSave"));
                Game.currentGameState.playerProfileDB.player.currency.softCurrency = 1;
                Game.SaveGameState();
                view.LoadFromCloud();
                Assert.True(Field<GameObject>(GoogleCloudManager.Instance, "m_RestoreConfirmPopup").activeSelf);
                GoogleCloudManager.Instance.OnRestoreConfirmed();
                // After confirming, the live state and the file on disk are both back to 500.
                Assert.Equal(500, Game.currentGameState.playerProfileDB.player.currency.softCurrency);
                Assert.Equal(500, Saved().playerProfileDB.player.currency.softCurrency);
                Assert.Equal("Settings", LastEvent("cloud_restore_popup_displayed").parameters["source"]);

                // Restoring purchases starts the store restoration and reports Settings as the
                // source.
                view.OnClickRestorePurchase();
                Assert.True(PersistentData.Instance.StorePurchaseRestorationStarted);
                Assert.Equal("Settings", LastEvent("store_purchase_restoration_started").parameters["source"]);

                // Persistent assets: downloaded behind the black filter, then up to date.
                GameObject downloadButton = Field<GameObject>(view, "m_PersistentAssetsDownloadButtonHolder");
                Assert.True(downloadButton.activeSelf);
                // The download raises the black filter at once; after three frames the filter is
                // down, the button hidden, the up-to-date holder shown and the bundle's bytes
                // written under bundlesPath.
                view.OnClickDownloadPersistentAssets();
                GameObject filter = Field<BaseAnimatorAppFlowView>(BlackScreenManager.Instance, "m_BlackFilter").gameObject;
                Assert.True(filter.activeSelf);
                EngineHost.RunFrames(3);
                Assert.False(filter.activeSelf);
                Assert.False(downloadButton.activeSelf);
                Assert.True(Field<GameObject>(view, "m_PersistentAssetsDownloadUpToDateHolder").activeSelf);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(LiveOpsIngameEventsManager.bundlesPath, "persistent_sprites_v2")));
            }
        }

        [Fact]
        public void CustomerSupportTabRedeemsACodeOpensThePrivacyPolicyTheLeaderboardAndAchievementsAndWritesTheSupportEmail()
        {
            using (GameServer server = new GameServer().Start())
            {
                // The segment id names two segments separated by a semicolon; no Rule is set, and
                // the asserts expect the player to be in seg_code.
                server.Segments.Add(new LiveOpsSegment { Id = "seg_a;seg_code" });
                Boot(() => EngineHost.serverBaseUrl = server.BaseUrl);
                SettingsScene();
                // Signed out of Google Play, so the leaderboard button starts not logged.
                PlayGames.isAuthenticated = false;
                SettingsAppFlowView view = OpenSettings();
                view.DisplayCustomerSupport();
                Assert.True(view.animator.GetBool("CodeContentDisplayed"));

                // Lower-case input is upper-cased in the field, and this 7-letter code is valid.
                view.OnValueCodeChange("welcome");
                Assert.Equal("WELCOME", Field<InputField>(view, "m_InputField").text);
                Assert.True(Field<Animator>(view, "m_AnimatorButtonUseCode").GetBool("IsValid"));
                // Using the code fetches its rewards within two frames, stores them in
                // PersistentData and routes to the code popup.
                view.OnClickUseCode();
                EngineHost.RunFrames(2);
                Assert.Equal(new[] { "CREDIT_HC", "CREDIT_SC" }, PersistentData.Instance.codeContentData.Select(d => d["reward_type"]));
                Assert.Equal("/home/codeContentPopup", Router.instance.history.Last().url);
                Assert.Equal("Success", LastEvent("content_code_popup_displayed").parameters["result"]);

                // Reopened, the tab takes another code: an unknown one is shown its error.
                view.DisplayGameOptions();
                // Switching tabs and back reopens the code area, which lets it send another code.
                view.DisplayCustomerSupport();
                view.OnValueCodeChange("NOPE1");
                view.OnClickUseCode();
                EngineHost.RunFrames(2);
                // An unknown code leaves a single entry whose reward_value is INVALID_CODE.
                Assert.Equal("INVALID_CODE", PersistentData.Instance.codeContentData.Single()["reward_value"]);

                // Opening the privacy policy sets the seen flag and opens the configured page.
                view.OnClickDataPrivacy();
                Assert.True(Game.currentGameState.hasSeenDataPrivacy);
                Assert.Equal("https://www.lorritra.example/privacy", EngineHost.openedUrls.Last());

                Animator leaderBoardButton = Field<Animator[]>(Field<GooglePlayLoginView>(view, "m_GoogleLoginLeaderBoard"), "m_Animators")[0];
                Assert.False(leaderBoardButton.GetBool("IsLogged"));
                // Signed in before the click, so the click shows the home leaderboard and
                // refreshes the login view.
                PlayGames.isAuthenticated = true;
                view.OnClickLeaderBoard();
                Assert.Equal(new[] { "ID_LEADERBOARD_HOME_PAGE" }, PlayGames.shownLeaderboards);
                Assert.True(leaderBoardButton.GetBool("IsLogged"));
                view.OnClickAchievements();
                Assert.Equal(1, PlayGames.achievementsShown);
                // Elsewhere than on Android the login view is not refreshed after the screens close.
                EngineHost.platform = RuntimePlatform.IPhonePlayer;
                PlayGames.isAuthenticated = false;
                // Off Android the signed-out state is not applied, so IsLogged stays true.
                view.OnClickLeaderBoard();
                Assert.True(leaderBoardButton.GetBool("IsLogged"));

                // The first recipient is a localization key and the second is used as written;
                // subject and body are keys too.
                CustomSupportEmailButton email = TestEngine.Build<CustomSupportEmailButton>(b =>
                {
                    TestEngine.Set(b, "m_Tos", new[] { "ID_SUPPORT_EMAIL_TO", "lead@lorritra.invalid" });
                    TestEngine.Set(b, "m_Subject", "ID_SUPPORT_EMAIL_SUBJECT");
                    TestEngine.Set(b, "m_Body", "ID_SUPPORT_EMAIL_BODY");
                });
                // The host version feeds both the subject and the body.
                EngineHost.version = "2.3.1";
                email.OnClick();
                // The body is the localized text followed by version, device model, operating
                // system, device id and player name; recipients are joined by a comma, and subject
                // and body are escaped with Uri.EscapeDataString.
                string body = "Tell us what happened:\n\n\n---\nVersion 2.3.1, " + SystemInfo.deviceModel + " (" + SystemInfo.operatingSystem + ")\nDevice stand-in-device\nPlayer Player One";
                Assert.Equal("mailto:support@lorritra.invalid,lead@lorritra.invalid?subject=" + System.Uri.EscapeDataString("LorriTra support (v2.3.1)")
                    + "&body=" + System.Uri.EscapeDataString(body), EngineHost.openedUrls.Last());
            }
        }

        // ---- Local notification callbacks

        [Fact]
        public void NotificationCallbackKeepsTheSessionIdAndSendsTheNotificationsAnalytics()
        {
            // The session id is set before boot, and the callbacks keep it.
            GameObject root = Boot(() => LocalNotification.sessionId = "session-42");
            Assert.Equal("session-42", LocalNotificationsCallbacks.currentSessionId);

            // OnAction reports the notification as received and opened, with the kept session id.
            root.GetComponent<LocalNotificationsCallbacks>().OnAction("ID_NOTIF_ENERGY_FULL");
            AnalyticsEvent sent = LastEvent("local_notification_received");
            Assert.Equal("ID_NOTIF_ENERGY_FULL", sent.parameters["notification_id"]);
            Assert.Equal("session-42", sent.parameters["session_id"]);
            Assert.Equal(true, sent.parameters["opened"]);
        }

        [Fact]
        public void ThePlaceholderSessionIdIsNotKept()
        {
            // The first boot keeps a real session id; the second, given the default id, must
            // neither keep it nor carry the earlier one over.
            Boot(() => LocalNotification.sessionId = "earlier-session");
            Boot(() => LocalNotification.sessionId = LocalNotification.DefaultSessionId);
            Assert.Null(LocalNotificationsCallbacks.currentSessionId);
        }

        // ---- Language picker

        /// <summary>The language picker's prefab: its list, with a row template (animator and name).</summary>
        static LanguagePickerAppFlowView LanguagePickerPrefab()
        {
            GameObject prefab = Inactive("LanguagePickerPrefab");
            prefab.AddComponent<Animator>();
            LanguagePickerAppFlowView view = prefab.AddComponent<LanguagePickerAppFlowView>();
            UILimitedListNoData list = Child<UILimitedListNoData>(prefab.transform, "Languages");
            // The row template is built under the list with its own Animator and a name text set
            // on its LanguageDisplayView.
            SelectableLanguage row = TestEngine.Build<SelectableLanguage>(r =>
            {
                r.gameObject.AddComponent<Animator>();
                TestEngine.Set(r.GetComponent<LanguageDisplayView>(), "m_Name", Child<Text>(r.transform, "Name"));
            }, list.transform, "Language");
            // The list uses this row's RectTransform as the template for each language.
            TestEngine.Set(list, "m_ItemTemplate", row.GetComponent<RectTransform>());
            TestEngine.Set(view, "m_Languages", list);
            return view;
        }

        /// <summary>Opens the language picker from the settings screen's button; its rows.</summary>
        internal static SelectableLanguage[] OpenLanguagePicker(SettingsAppFlowView settings)
        {
            // Finds the button by the child name SettingsScene gave it and clicks it to route to
            // the picker, then returns the rows under the picker's view.
            settings.transform.Find("LanguageButton").GetComponent<RouteButton>().OnClick();
            return Object.FindObjectOfType<LanguagePickerAppFlowView>().GetComponentsInChildren<SelectableLanguage>();
        }

        [Fact]
        public void LanguagePickerListsTheLanguagesByPositionAndTheChoiceSwitchesI18NAndIsKept()
        {
            Boot();
            SettingsScene();
            SelectableLanguage[] rows = OpenLanguagePicker(OpenSettings());
            // Rows follow the language order, English then Français, and alternate Color1 and
            // Color2 by position.
            Assert.Equal(new[] { "English", "Français" }, rows.Select(r => Field<Text>(r.GetComponent<LanguageDisplayView>(), "m_Name").text));
            Assert.True(rows[0].GetComponent<Animator>().IsTriggerSet("Color1"));
            Assert.True(rows[1].GetComponent<Animator>().IsTriggerSet("Color2"));

            // Clicking a row replaces its color trigger with Selected and switches I18N at once,
            // so loading text is already French.
            rows[1].OnClick();
            Animator french = rows[1].GetComponent<Animator>();
            Assert.True(french.IsTriggerSet("Selected"));
            Assert.False(french.IsTriggerSet("Color2"));
            Assert.Equal("ID_French", I18N.GetCurrentLanguageDorrobexSystemID());
            Assert.Equal("Chargement...", I18N.GetFormat("ID_LOADING"));

            // Deselecting puts the row's position color back.
            rows[1].Deselect();
            Assert.False(french.IsTriggerSet("Selected"));
            Assert.True(french.IsTriggerSet("Color2"));

            // Kept: the next start speaks French on an English device.
            string dataPath = EngineHost.persistentDataPath;
            PlayerPrefs.Save();
            BootScene.SetUp(dataPath);
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            Assert.Equal("ID_French", I18N.GetCurrentLanguageDorrobexSystemID());
            Assert.Equal("Chargement...", BootScene.LoadingText.text);
        }

        // ---- Start

        [Fact]
        public void HostBootsEveryBootComponentAndPrintsItsSummary()
        {
            GameObject root = Boot(() => LocalNotification.sessionId = "session-7");
            // Every MonoBehaviour on the boot root is active and enabled, and the singletons are
            // those same components.
            Assert.All(root.GetComponents<MonoBehaviour>(), component => Assert.True(component.isActiveAndEnabled));
            Assert.NotNull(root.GetComponent<LocalNotificationsCallbacks>());
            Assert.Same(root.GetComponent<LiveOpsIngameEventsManager>(), LiveOpsIngameEventsManager.Instance);
            Assert.Same(root.GetComponent<GoogleCloudManager>(), GoogleCloudManager.Instance);
            // Program.Print writes the summary to the writer given, including the player and the
            // notification session id.
            var output = new StringWriter();
            Program.Print(output);
            Assert.Contains("Player: Player One", output.ToString());
            Assert.Contains("Notification session: session-7", output.ToString());
        }

        // ---- Rules the jobs rest on

        [Fact]
        public void ReminderIsDueWhileItsConditionHoldsAndDroppedOnceSeen()
        {
            Boot();
            Game.currentGameState.socialInfo = new GameState.SocialInfo { facebookCloudAutoSaveMustDiplayIngameNotification = true };
            // Checking twice leaves one pending reminder, so a due reminder is not added again.
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            Assert.Equal(new[] { ReminderManager.ID_REMINDER_FACEBOOK_CLOUD_AUTOSAVE }, Game.currentGameState.reminderSystem.pendingReminders);

            // Once the auto-save settings are seen, the condition no longer holds and the reminder
            // is dropped.
            Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen = true;
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            Assert.Empty(Game.currentGameState.reminderSystem.pendingReminders);
        }

        [Fact]
        public void GoogleCloudRestoreIsOfferedOnlyWithACloudSaveAndASignedOutSaveStoresNothing()
        {
            Boot();
            GoogleCloudManager cloud = GoogleCloudManager.Instance;
            GameObject popup = Field<GameObject>(cloud, "m_RestoreConfirmPopup");
            // No cloud save exists after boot, so no restore popup is shown.
            cloud.RequestRestoreSaveFromCloudConfirmPopup();
            Assert.False(popup.activeSelf);

            // Signed out, the save logs an error; after signing back in, nothing is found stored.
            PlayGames.isAuthenticated = false;
            cloud.RequestManualSaveToCloud();
            Assert.Contains(EngineHost.logs, l => l.Contains("Could not save the game to the cloud"));
            PlayGames.isAuthenticated = true;
            Assert.False(PlayGames.HasSavedGame("LorriTraSave"));
        }

        [Fact]
        public void TabsOpenByNotificationOrderAndTheFirstSupportVisitClearsThePrivacyNotification()
        {
            Boot();
            SettingsScene();
            // Three tabs get notifications; the first opening goes to game options although
            // customer support was added first, so the screen's own tab order decides, not the
            // order of adding.
            foreach (Zone zone in new[] { Zone.NOTIFICATION_SETTINGS_CUSTOMER_SUPPORT, Zone.NOTIFICATION_SETTINGS_GAME_OPTIONS, Zone.NOTIFICATION_DATA_PRIVACY_POLICY_SETTINGS })
                InGameNotificationManager.Instance.AddNotification(zone, 1, false);
            SettingsAppFlowView view = OpenSettings();
            Assert.Equal(SettingsTab.GameOptions, PersistentData.Instance.currentSettingsTab);
            // True on this first opening; showing another tab from inside the screen sets it to
            // false.
            Assert.True(view.openedFromWorldMap);
            // Dismissing the tab clears game options' notification, so the next opening goes to
            // customer support.
            view.DismissCurrentTab();
            OpenAgain();
            Assert.Equal(SettingsTab.CustomerSupport, PersistentData.Instance.currentSettingsTab);
            // Visiting customer support marks the privacy settings seen and clears their
            // notification.
            Assert.True(Game.currentGameState.hasSeenDataPrivacySettings);
            Assert.Equal(0, InGameNotificationManager.Instance.GetNotificationDisplayCount(Zone.NOTIFICATION_DATA_PRIVACY_POLICY_SETTINGS));
            view.DisplayGameSave();
            Assert.False(view.openedFromWorldMap);

            // Without notifications, the tab last shown opens again.
            view.DismissCurrentTab();
            OpenAgain();
            Assert.Equal(SettingsTab.GameSave, PersistentData.Instance.currentSettingsTab);
        }

        [Fact]
        public void NothingIsSavedOnDismissWhenNoOptionChangedAndMatchSpeedOpensWithTheLevel()
        {
            Boot();
            SettingsScene();
            // At experience level 3 the speed choice is open and fully visible.
            Game.currentGameState.playerProfileDB.player.currency.experienceLevel = 3;
            SettingsAppFlowView view = OpenSettings();
            CanvasGroup speedChoice = Field<CanvasGroup>(view, "m_SpeedChoiceCanvasGroup");
            Assert.True(speedChoice.interactable);
            Assert.Equal(1f, speedChoice.alpha);

            // Sound is already on, so this changes no option; soft currency is set to 1 only in
            // memory.
            ToggleOf(view, "m_SfxButton").isOn = true;
            Game.currentGameState.playerProfileDB.player.currency.softCurrency = 1;
            view.DismissAndResetTab();
            view.OnDismiss();
            // OnDismiss saved nothing, so the file still holds the boot value 500.
            Assert.Equal(500, Saved().playerProfileDB.player.currency.softCurrency);
        }

        [Fact]
        public void CodeAreaAndSendSaveButtonShowOnlyForThePlayersOfTheirSegments()
        {
            using (GameServer server = new GameServer().Start())
            {
                // One segment id naming both seg_code and seg_send_save_btn, with a rule admitting
                // only players whose language field is en.
                server.Segments.Add(new LiveOpsSegment { Id = "seg_code;seg_send_save_btn", Rule = fields => fields["language"] == "en" });
                foreach (SystemLanguage language in new[] { SystemLanguage.English, SystemLanguage.French })
                {
                    // Each language gets a fresh boot, so the segment sync runs with that device
                    // language.
                    Boot(() => { EngineHost.serverBaseUrl = server.BaseUrl; EngineHost.systemLanguage = language; });
                    SettingsScene();
                    SettingsAppFlowView view = OpenSettings();
                    view.DisplayCustomerSupport();
                    // Both tabs are shown so each sets its segment-dependent state.
                    view.DisplayGameSave();
                    bool inSegments = language == SystemLanguage.English;
                    Assert.Equal(inSegments, view.animator.GetBool("CodeContentDisplayed"));
                    Assert.Equal(inSegments, view.animator.IsTriggerSet("CanSendSave"));
                    Assert.Equal(!inSegments, view.animator.IsTriggerSet("CantSendSave"));
                }
            }
        }

        [Fact]
        public void CodeFieldAcceptsOnlyLengthsInRangeAndSendsOneCodePerOpening()
        {
            using (GameServer server = new GameServer().Start())
            {
                server.Segments.Add(new LiveOpsSegment { Id = "seg_code" });
                Boot(() => EngineHost.serverBaseUrl = server.BaseUrl);
                SettingsScene();
                SettingsAppFlowView view = OpenSettings();
                view.DisplayCustomerSupport();
                Animator useCode = Field<Animator>(view, "m_AnimatorButtonUseCode");
                InputField field = Field<InputField>(view, "m_InputField");
                // Lengths 3 and 17 are rejected while 4 and 16 are accepted, so valid codes have 4
                // to 16 characters; the code text turns green or red to match.
                foreach ((string typed, bool valid) in new[] { ("abc", false), ("abcd", true), ("abcdefghijklmnop", true), ("abcdefghijklmnopq", false) })
                {
                    view.OnValueCodeChange(typed);
                    Assert.Equal(valid, useCode.GetBool("IsValid"));
                    Assert.Equal(valid ? Color.green : Color.red, Field<Text>(view, "m_CodeContentText").color);
                }
                // A 25-letter entry is cut to its first 17 characters and upper-cased.
                view.OnValueCodeChange("ABCDEFGHIJKLMNOPQRSTUVWXY");
                Assert.Equal("ABCDEFGHIJKLMNOPQ", field.text);
                // Only one content_code_started event is sent for all the typing in this opening.
                Assert.Single(AnalyticsService.events, e => e.name == "content_code_started");

                view.OnValueCodeChange("welcome");
                // Clicking use twice before any frame runs sends one get_code_reward request.
                view.OnClickUseCode();
                view.OnClickUseCode();
                EngineHost.RunFrames(2);
                Assert.Single(server.RequestsWithCode("get_code_reward"));
            }
        }

        [Fact]
        public void PersistentAssetsAreUnavailableOfflineAndAfterAFailedDownload()
        {
            Boot();
            SettingsScene();
            // Assets are due but the device is offline, so the unavailable holder shows.
            PersistentData.Instance.MustDownloadPersistentSprites = true;
            EngineHost.internetReachability = NetworkReachability.NotReachable;
            SettingsAppFlowView view = OpenSettings();
            view.DisplayGameSave();
            GameObject unavailable = Field<GameObject>(view, "m_PersistentAssetsDownloadUnavailableHolder");
            Assert.True(unavailable.activeSelf);

            EngineHost.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            // Reachability is read again and the download area refreshed, hiding the unavailable
            // holder.
            PersistentData.Instance.UpdateInternetAvaibility();
            view.RefreshDownloadPersistentAssets();
            Assert.False(unavailable.activeSelf);
            // This boot passes no server URL, and the asserts expect the download to fail: the
            // unavailable holder returns and the black filter is lowered.
            view.OnClickDownloadPersistentAssets();
            EngineHost.RunFrames(3);
            Assert.True(unavailable.activeSelf);
            Assert.False(Field<BaseAnimatorAppFlowView>(BlackScreenManager.Instance, "m_BlackFilter").gameObject.activeSelf);
        }

        // Job: the code area and the send/get-save buttons show for the players of the segments that open them
        [Fact]
        public void SendAndGetSaveButtonsAndTheCodeAreaFollowTheSegmentOfTheLiveOpsSync()
        {
            using (GameServer server = new GameServer().Start())
            {
                server.Segments.Add(new LiveOpsSegment { Id = "seg_code;seg_send_save_btn;seg_get_save_btn", Rule = fields => fields["language"] == "en" });
                // Outside the segments: no code area, and the button routes to the contact popup.
                Boot(() => { EngineHost.serverBaseUrl = server.BaseUrl; EngineHost.systemLanguage = SystemLanguage.French; });
                SettingsScene();
                SettingsAppFlowView view = OpenSettings();
                RouteButton contact = Field<RouteButton>(view, "m_RouteButtonSendSaveSent");
                view.DisplayCustomerSupport();
                Assert.False(view.animator.GetBool("CodeContentDisplayed"));
                Assert.True(view.animator.IsTriggerSet("CantSendSave"));
                Assert.Equal(("helpshift", (object)true), (contact.postKey1, contact.postValue1));
                Assert.Equal("Nous contacter", Field<Text>(view, "m_ButtonSendSaveSent").text);

                // In them, with a save placed for this device on the server: the tab offers to send the
                // save, then, once the lookup finds the placed one, to get it, with its badge.
                Boot(() => EngineHost.serverBaseUrl = server.BaseUrl);
                server.PlaceSave("stand-in-device", SaveBytes());
                SettingsScene();
                view = OpenSettings();
                contact = Field<RouteButton>(view, "m_RouteButtonSendSaveSent");
                view.DisplayCustomerSupport();
                Assert.True(view.animator.GetBool("CodeContentDisplayed"));
                Assert.True(view.animator.IsTriggerSet("CanSendSave"));
                Assert.Equal("Send my save", Field<Text>(view, "m_ButtonSendSave").text);
                // A save sent this session switches the send button to its checked state, which
                // posts helpshift false.
                PersistentData.Instance.PlayerHasSentSaveThisSession = true;
                view.InitButtonsSendGetSave();
                Assert.True(view.animator.IsTriggerSet("CanSendSaveChecked"));
                Assert.Equal(("helpshift", (object)false), (contact.postKey1, contact.postValue1));
                // Two frames for the lookup of a placed save; finding one offers to get it and
                // shows the badge, while the world-map notification stays off.
                EngineHost.RunFrames(2);
                Assert.True(view.animator.IsTriggerSet("CanRetreiveSave"));
                Assert.True(Field<GameObject>(view, "m_PastilleRetreiveSave").activeSelf);
                Assert.False(GetSaveFromDorrobex.Instance.WorldMapNotificationShouldAppear);
            }
        }
    }
}
