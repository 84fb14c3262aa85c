using System.IO;
using System.Linq;
using Analytics;
using GooglePlayGames;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// 10 of 10: the settings screen, the language picker, the local notification callbacks, the
    /// support e-mail and the managers they stand on.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>Starts the game as the host does: the boot scene built and run until boot is done.</summary>
        static GameObject Boot(System.Action setup = null)
        {
            TestEngine.Reset();
            setup?.Invoke();
            AnalyticsService.Clear();
            GameObject root = BootScene.Build();
            Assert.True(BootScene.RunBoot());
            return root;
        }

        static AnalyticsEvent LastEvent(string name) => AnalyticsService.events.Last(e => e.name == name);

        // ---- Local notification callbacks -------------------------------------------------------------------------

        [Fact]
        public void NotificationCallbackKeepsTheSessionIdAndSendsTheNotificationsAnalytics()
        {
            GameObject root = Boot(() => LocalNotification.sessionId = "session-42");
            Assert.Equal("session-42", LocalNotificationsCallbacks.currentSessionId);

            root.GetComponent<LocalNotificationsCallbacks>().OnAction("ID_NOTIF_ENERGY_FULL");
            AnalyticsEvent sent = LastEvent("local_notification_received");
            Assert.Equal("ID_NOTIF_ENERGY_FULL", sent.parameters["notification_id"]);
            Assert.Equal("session-42", sent.parameters["session_id"]);
            Assert.Equal(true, sent.parameters["opened"]);
        }

        [Theory]
        [InlineData("default_session_id")]
        [InlineData("")]
        [InlineData(null)]
        public void NoSessionIdIsKeptForThePlaceholderOrNone(string deviceSessionId)
        {
            Boot(() => LocalNotification.sessionId = "earlier-session");
            Boot(() => LocalNotification.sessionId = deviceSessionId);
            Assert.Null(LocalNotificationsCallbacks.currentSessionId);
        }

        // ---- Language picker -------------------------------------------------------------------------------------

        static SelectableLanguage LanguageRow(Transform parent, out Text name, out Image flag)
        {
            Text nameText = new GameObject("Name", typeof(RectTransform)).AddComponent<Text>();
            Image flagImage = new GameObject("Flag", typeof(RectTransform)).AddComponent<Image>();
            SelectableLanguage row = TestEngine.Build<SelectableLanguage>(r =>
            {
                r.gameObject.AddComponent<Animator>();
                LanguageDisplayView view = r.GetComponent<LanguageDisplayView>() ?? r.gameObject.AddComponent<LanguageDisplayView>();
                TestEngine.Set(view, "m_Name", nameText);
                TestEngine.Set(view, "m_Flag", flagImage);
            }, parent);
            name = nameText;
            flag = flagImage;
            return row;
        }

        [Fact]
        public void LanguagePickerListsTheLanguagesByPositionAndTheChoiceSwitchesI18NAndIsKept()
        {
            Boot();
            var impl = (LorriTra._I18N.I18NImpl)I18N.instance;
            TranslateSystemObject[] languages = impl.GetAvailableLanguages();
            var rows = new SelectableLanguage[languages.Length];
            var names = new Text[languages.Length];
            string chosen = null;
            for (int i = 0; i < languages.Length; i++)
            {
                rows[i] = LanguageRow(null, out names[i], out _);
                rows[i].SetThisLanguage(i, languages[i].Translation, languages[i].IDFlag, languages[i].DorrobexIDSystem, id =>
                {
                    chosen = id;
                    I18N.SetLanguage(I18N.GetLanguageObject(id), null, false);
                }, languages[i]);
            }
            Assert.Equal(new[] { "English", "Français" }, names.Select(t => t.text));
            Assert.True(rows[0].GetComponent<Animator>().IsTriggerSet("Color1"));
            Assert.True(rows[1].GetComponent<Animator>().IsTriggerSet("Color2"));

            rows[1].OnClick();
            Assert.Equal("ID_French", chosen);
            Animator french = rows[1].GetComponent<Animator>();
            Assert.True(french.IsTriggerSet("Selected"));
            Assert.False(french.IsTriggerSet("Color2"));
            Assert.Equal("ID_French", I18N.GetCurrentLanguageDorrobexSystemID());
            Assert.Equal("Chargement...", I18N.GetFormat("ID_LOADING"));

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

        // ---- Section unlock and reminders ------------------------------------------------------------------------

        [Fact]
        public void SectionsOpenFromTheirExperienceLevelAndUnnamedOnesAreNeverLocked()
        {
            TestEngine.Reset();
            Assert.False(GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"));
            Boot();
            SectionUnlock sections = GameConfiguration.sectionUnlockPlaythrough;
            Game.currentGameState.playerProfileDB.player.currency.experienceLevel = 2;
            Assert.False(sections.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"));
            Game.currentGameState.playerProfileDB.player.currency.experienceLevel = 3;
            Assert.True(sections.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"));
            Game.currentGameState.playerProfileDB.player.currency.experienceLevel = 1;
            Assert.True(sections.IsUnlocked("ID_NOT_IN_THE_TABLE"));
        }

        [Fact]
        public void ReminderIsDueWhileItsConditionHoldsAndDroppedOnceSeen()
        {
            Boot();
            Game.currentGameState.socialInfo = new GameState.SocialInfo { facebookCloudAutoSaveMustDiplayIngameNotification = true };
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            Assert.Equal(new[] { ReminderManager.ID_REMINDER_FACEBOOK_CLOUD_AUTOSAVE }, Game.currentGameState.reminderSystem.pendingReminders);

            Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen = true;
            ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
            Assert.Empty(Game.currentGameState.reminderSystem.pendingReminders);
        }

        // ---- Persistent assets download --------------------------------------------------------------------------

        static void NamePersistentSpritesBundle(string filename)
        {
            Game.currentGameState.segmentationData = new GameState.SegmentationData();
            Game.currentGameState.segmentationData.serverAssetBundles.Add(new GameState.AssetBundleConfig
            {
                assetName = "PersistentSprites", baseURL = "https://ts-segment.example/bundles/", filename = filename
            });
        }

        [Fact]
        public void PersistentSpritesDownloadFailsWithoutABundleNamedOrServed()
        {
            using (GameServer server = new GameServer().Start())
            {
                Boot();
                EngineHost.serverBaseUrl = server.BaseUrl;
                PersistentData.Instance.MustDownloadPersistentSprites = true;
                LiveOpsIngameEventsManager manager = LiveOpsIngameEventsManager.Instance;

                manager.DownloadPersistentSprites();
                EngineHost.RunFrames(2);
                Assert.Equal(LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.DownloadFailed, manager.currentState);

                NamePersistentSpritesBundle("persistent_sprites_v2");
                manager.DownloadPersistentSprites();
                EngineHost.RunFrames(2);
                Assert.Equal(LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.DownloadFailed, manager.currentState);
                Assert.True(PersistentData.Instance.MustDownloadPersistentSprites);
                Assert.False(File.Exists(Path.Combine(LiveOpsIngameEventsManager.bundlesPath, "persistent_sprites_v2")));
            }
        }

        // ---- Google cloud save -----------------------------------------------------------------------------------

        [Fact]
        public void GoogleCloudRestoreIsOfferedOnlyWithACloudSaveAndASignedOutSaveStoresNothing()
        {
            GameObject root = Boot();
            GoogleCloudManager cloud = GoogleCloudManager.Instance;
            GameObject popup = (GameObject)TestEngine.Get(cloud, "m_RestoreConfirmPopup");
            cloud.RequestRestoreSaveFromCloudConfirmPopup();
            Assert.False(popup.activeSelf);

            PlayGames.isAuthenticated = false;
            cloud.RequestManualSaveToCloud();
            Assert.Contains(EngineHost.logs, l => l.Contains("Could not save the game to the cloud"));
            PlayGames.isAuthenticated = true;
            Assert.False(PlayGames.HasSavedGame("LorriTraSave"));
        }
            // ---- Support e-mail --------------------------------------------------------------------------------------

        [Fact]
        public void SupportEmailIsComposedWithTheAppVersionAndThePlayer()
        {
            Boot();
            CustomSupportEmailButton email = TestEngine.Build<CustomSupportEmailButton>(b =>
            {
                TestEngine.Set(b, "m_Tos", new[] { "ID_SUPPORT_EMAIL_TO", "lead@lorritra.invalid" });
                TestEngine.Set(b, "m_Subject", "ID_SUPPORT_EMAIL_SUBJECT");
                TestEngine.Set(b, "m_Body", "ID_SUPPORT_EMAIL_BODY");
            });
            EngineHost.version = "2.3.1";
            email.OnClick();
            string body = "Tell us what happened:\n\n\n---\nVersion 2.3.1, " + SystemInfo.deviceModel + " (" + SystemInfo.operatingSystem + ")\nDevice stand-in-device\nPlayer Player One";
            Assert.Equal("mailto:support@lorritra.invalid,lead@lorritra.invalid?subject=" + System.Uri.EscapeDataString("LorriTra support (v2.3.1)")
                + "&body=" + System.Uri.EscapeDataString(body), EngineHost.openedUrls.Last());
        }
            // ---- Start ------------------------------------------------------------------------------------------------

        [Fact]
        public void HostBootsEveryBootComponentAndPrintsItsSummary()
        {
            GameObject root = Boot(() => LocalNotification.sessionId = "session-7");
            Assert.All(root.GetComponents<MonoBehaviour>(), component => Assert.True(component.isActiveAndEnabled));
            Assert.NotNull(root.GetComponent<LocalNotificationsCallbacks>());
            Assert.Same(root.GetComponent<LiveOpsIngameEventsManager>(), LiveOpsIngameEventsManager.Instance);
            Assert.Same(root.GetComponent<GoogleCloudManager>(), GoogleCloudManager.Instance);
            var output = new StringWriter();
            Program.Print(output);
            Assert.Contains("Player: Player One", output.ToString());
            Assert.Contains("Notification session: session-7", output.ToString());
        }
    }
}
