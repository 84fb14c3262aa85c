/*
 * Runs the game's server managers against a local game server and checks what each request
 * carries, what the server stores and what state the client keeps. One server is started for the
 * whole test class and shared by every test. Each test begins with `Boot`, which wipes the
 * server's stores and the client's singletons and then boots a fresh scene against the server's
 * base URL. After that, the test drives a manager call and runs a few engine frames so that the
 * replies arrive. Some tests also build router flows and view prefabs by hand, so that the popups
 * the managers open can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using LorriTra.UI;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>One game-server stand-in for the test class, on a free port.</summary>
    public sealed class GameServerFixture : IDisposable
    {
        public readonly GameServer Server = new GameServer().Start();

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class ServerTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The server's clock is set to this value on every boot, so the first test can compare the
        /// synced time exactly.
        /// </summary>
        private static readonly DateTime ServerNow = new DateTime(2026, 6, 1, 12, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// The tests expect this value to be the device id on the requests the client sends and on
        /// the saves the server places for that device.
        /// </summary>
        private const string Device = "stand-in-device";

        private readonly GameServer m_Server;

        public ServerTests(GameServerFixture fixture)
        {
            m_Server = fixture.Server;
        }

        /// <summary>A fresh device booted as the host does, talking to the stand-in, which forgets what earlier tests stored.</summary>
        private GameObject Boot()
        {
            // The managers below are cleared through their private static `m_Instance` fields
            // before the scene is built, so that the boot creates new ones instead of reusing
            // those from the last test.
            TestEngine.Reset();
            foreach (Type type in new[] { typeof(SendSaveToDorrobex), typeof(GetSaveFromDorrobex), typeof(LeaderBoardManager) })
                type.GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // The server's keyed stores and its lists are cleared as non-generic collections, so
            // the stores can be reset together whatever their element types are.
            foreach (System.Collections.IDictionary stored in new System.Collections.IDictionary[] { m_Server.Users, m_Server.CloudSaves, m_Server.SupportEmails, m_Server.PlacedSaves })
                stored.Clear();
            foreach (System.Collections.IList stored in new System.Collections.IList[] { m_Server.SupportUploads, m_Server.SaveDownloads, m_Server.SaveUsedAcks, m_Server.SaveDownloadedAcks, m_Server.Requests })
                stored.Clear();
            m_Server.TimeUtc = ServerNow;
            m_Server.LiveOpsContent = new Dictionary<string, object>();
            m_Server.Segments.Clear();
            // The base URL must be set before `BuildScene` and `RunBoot`, because the boot itself
            // sends the first server-time request that `StartSyncsTheServerTime` counts.
            EngineHost.serverBaseUrl = m_Server.BaseUrl;
            GameObject root = BootScene.Build();
            Assert.True(BootScene.RunBoot());
            // Two frames let the boot's own requests finish, so every test starts with the server
            // time already synced.
            EngineHost.RunFrames(2);
            return root;
        }

        private static DorrobexServerManager Server
        {
            get { return DorrobexServerManager.Instance; }
        }

        /// <summary>Signs the local Facebook user in with an account on the server.</summary>
        private FacebookUser SignInWithAccount(params string[] friendIds)
        {
            FB.localUser = new FacebookUser("L1", "Local Player", "local@example.invalid", friendIds);
            FB.Init(null);
            FB.LogIn(null);
            Game.currentGameState.socialInfo = new GameState.SocialInfo { dorrobexId = "FB_L1", dorrobexUserCreated = true };
            m_Server.Users["FB_L1"] = new ServerUser { DorrobexId = "FB_L1", FacebookId = "L1", Name = "Local Player" };
            return FB.localUser;
        }

        private static T Add<T>(Transform parent, string name = null, bool animator = false) where T : Component
        {
            // The new object gets a `RectTransform` so that UI components find one. When the
            // parent is null, the object stays at the root of the scene.
            GameObject child = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            // The Animator is added before `T`, so it is already on the object when `T` is added.
            if (animator)
                child.AddComponent<Animator>();
            child.transform.SetParent(parent, false);
            return child.AddComponent<T>();
        }

        /// <summary>Gives every unset serialized component field of a view a child holding one, as its prefab would.</summary>
        private static void FillViewFields(Component view)
        {
            // The walk climbs the class chain up to, but not including, `MonoBehaviour`.
            // `DeclaredOnly` makes each level list only its own private fields, so no field is
            // visited twice. Public fields are not visited.
            for (Type type = view.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Component).IsAssignableFrom(field.FieldType) && field.GetCustomAttribute<SerializeField>() != null && field.GetValue(view) == null)
                    {
                        GameObject child = new GameObject(field.Name, typeof(RectTransform));
                        child.transform.SetParent(view.transform, false);
                        // A `Transform` field takes the child's existing transform, because the
                        // child already has one. Every other component type is added to the child.
                        field.SetValue(view, field.FieldType == typeof(Transform) ? child.transform : child.AddComponent(field.FieldType));
                    }
        }

        /// <summary>A flow of the router whose view prefab (inactive, as an asset) the setup completes.</summary>
        private static TView BuildFlow<TFlow, TView>(Router router, string route, Action<TView> setup) where TFlow : Component where TView : Component
        {
            // The prefab gets an Animator and is named after the route. It is created with no
            // parent.
            TView prefab = Add<TView>(null, route, true);
            // The prefab is made inactive before the setup runs, which keeps it like an asset that
            // the flow instantiates rather than a live view.
            prefab.gameObject.SetActive(false);
            setup(prefab);
            // The flow is built under the router with its route and prefab set, so that
            // `Router.DispatchTo` with that route opens an instance of the prefab.
            TestEngine.Build<TFlow>(flow =>
            {
                TestEngine.Set(flow, "m_Route", route);
                TestEngine.Set(flow, "m_Prefab", prefab);
            }, router.transform);
            return prefab;
        }

        private static byte[] SaveBytes()
        {
            // The bytes of the current save file are read from disk. Comparing these bytes is how
            // the upload, restore and download tests prove that a whole save was moved.
            return File.ReadAllBytes(UserData.GetSavegamePath(BootGame.savegameId));
        }

        // Job: server time sync at start
        [Fact]
        public void StartSyncsTheServerTime()
        {
            Boot();
            Assert.Equal(ServerNow, PersistentData.Instance.LastServerTime);
            ServerRequest request = Assert.Single(m_Server.RequestsWithCode("get_server_time"));
            Assert.Equal("dr-validation.example", request.Host);
            Assert.Equal(Device, request.Fields["device_uuid"]);
        }

        [Fact]
        public void ServerTimeIsAskedForAtMostEveryThirtySeconds()
        {
            Boot();
            Server.SendGetServerTimeRequest();
            EngineHost.RunFrames(2);
            // The boot already asked for the time, so a second ask two frames later must not reach
            // the server.
            Assert.Single(m_Server.RequestsWithCode("get_server_time"));
        }

        // Job: account create and update after a social login, re-created when the server lost it
        [Fact]
        public void SocialLoginCreatesThenUpdatesTheAccountAndRecreatesALostOne()
        {
            Boot();
            FB.Init(null);
            FB.LogIn(null);
            // The social info is emptied so that the create call starts from an account the client
            // has not made.
            Game.currentGameState.socialInfo = new GameState.SocialInfo();
            FacebookUser user = FB.CurrentUser;
            Server.SendCreatDorrobexUser("FB", user.id, user.email, user.name);
            EngineHost.RunFrames(4);

            string id = "FB_" + user.id;
            // The server id is the provider prefix, an underscore and the Facebook id, so "L1"
            // gives "FB_L1".
            Assert.Equal((id, true), (Game.currentGameState.socialInfo.dorrobexId, Game.currentGameState.socialInfo.dorrobexUserCreated));
            ServerUser account = m_Server.Users[id];
            Assert.Equal((user.email, "Player One", "1", "18"), (account.Email, account.GameData["name"], account.GameData["xp"], account.GameData["age"]));

            Server.SendUpdateDorrobexUser("FB", user.id, "new@example.invalid", "New Name");
            EngineHost.RunFrames(4);
            Assert.Equal(("New Name", "1"), (m_Server.Users[id].Name, m_Server.Users[id].UserData["xp_level"]));

            // Removing the account from the server makes the next update fail. The client then
            // sends `create_user` again, which is why six frames are run and two create requests
            // are counted.
            m_Server.Users.Clear();
            Server.SendUpdateDorrobexUser("FB", user.id, "new@example.invalid", "New Name");
            EngineHost.RunFrames(6);
            Assert.Equal("new@example.invalid", m_Server.Users[id].Email);
            Assert.Equal(2, m_Server.RequestsWithCode("create_user").Count);
        }

        [Fact]
        public void AnAccountAlreadyOnTheServerCountsAsCreatedAndThenTheCloudSaveIsLookedFor()
        {
            Boot();
            SignInWithAccount();
            // The account already exists on the server, yet the client thinks it has not been
            // created and still has the cloud check pending.
            Game.currentGameState.socialInfo.dorrobexUserCreated = false;
            PersistentData.Instance.MustCheckFacebookCloud = true;

            Server.SendCreatDorrobexUser("FB", "L1", "local@example.invalid", "Local Player");
            EngineHost.RunFrames(4);

            Assert.True(Game.currentGameState.socialInfo.dorrobexUserCreated);
            Assert.Equal("Player One", m_Server.Users["FB_L1"].GameData["name"]);
            // Once the account counts as created, the pending cloud check runs once and its flag
            // is cleared.
            Assert.Single(m_Server.RequestsWithCode("get_cloud_save_data"));
            Assert.False(PersistentData.Instance.MustCheckFacebookCloud);
        }

        // Job: friends data sync and a gift increment
        [Fact]
        public void FriendsDataIsSyncedAndAGiftIncremented()
        {
            GameObject root = Boot();
            root.AddComponent<FacebookManager>();
            SignInWithAccount("F1", "F2");
            var friend = new ServerUser { DorrobexId = "FB_F1", FacebookId = "F1", Name = "Friend" };
            // The friend's game data is stored as strings, as the server sends it.
            foreach (var kvp in new Dictionary<string, string> { { "name", "Friend One" }, { "xp", "4" }, { "rank", "120" }, { "tennis_level", "4530" }, { "age", "22" }, { "country_id", "ES" } })
                friend.GameData[kvp.Key] = kvp.Value;
            m_Server.Users[friend.DorrobexId] = friend;

            Server.SendGetAllFriendsData(false);
            EngineHost.RunFrames(2);
            FriendInfoBase info = Assert.Single(Server.FriendsInfosBase.Values);
            // The server's `tennis_level` of "4530" is expected to read as 45.3, which is a
            // hundredth of the stored value. The gift index starts at 0.
            Assert.Equal(("F1", "Friend One", 4, 120, 45.3f, 0), (info.FacebookId, info.Name, info.XpLevel, info.Rank, info.TennisLevel, info.GiftIndex));
            Assert.Equal((22, ProfileType.FRIEND), (Server.FriendsInfosAdditional["F1"].personal.age, Server.FriendsInfosAdditional["F1"].id.type));
            // A synced friend also gets an entry in the tennis club's friend actions.
            Assert.True(PersistentData.Instance.TennisClubFriendActions.ContainsKey("F1"));

            Server.SendIncrementGift("F1");
            bool updated = false;
            // The update is sent after the increment and runs its callback once the friend's fresh
            // data is back, so it reads the incremented index.
            Server.SendUpdateFriendData("F1", () => updated = true);
            EngineHost.RunFrames(2);
            // The one increment takes the server's gift index from 0 to 1, and the client's copy
            // follows after the update.
            Assert.Equal((1, true, 1), (friend.GiftIndex, updated, Server.FriendsInfosBase["F1"].GiftIndex));
        }

        [Fact]
        public void FriendsDataIsAskedForAgainOnlyAfterTheRefreshDelay()
        {
            GameObject root = Boot();
            root.AddComponent<FacebookManager>();
            SignInWithAccount("F1");
            m_Server.Users["FB_F1"] = new ServerUser { DorrobexId = "FB_F1", FacebookId = "F1", GameData = { { "xp", "1" }, { "rank", "5" }, { "tennis_level", "100" }, { "age", "20" } } };

            for (int i = 0; i < 3; i++)
            {
                Server.SendGetAllFriendsData(false);
                EngineHost.RunFrames(2);
            }
            // The first sync sets no refresh date, so only the third call is held back.
            Assert.Equal(2, m_Server.RequestsWithCode("sync_friends_data").Count);
            // Moving the last refresh date just over five minutes into the past lets the next call
            // through.
            PersistentData.Instance.LastRefreshClubDate = DateTime.UtcNow.AddSeconds(-301);
            Server.SendGetAllFriendsData(false);
            EngineHost.RunFrames(2);
            Assert.Equal(3, m_Server.RequestsWithCode("sync_friends_data").Count);
        }

        // The live-ops sync request answered to its caller, on the test server for a test device
        [Fact]
        public void LiveOpsSyncIsAnsweredToItsCaller()
        {
            Boot();
            m_Server.LiveOpsContent = new Dictionary<string, object> { { "segment_id", "seg_new" } };
            string answer = null;
            // The callback stores the body text when the call succeeds and the error content when
            // it fails, so the assertion sees either one.
            Server.SendServerLiveopsUpdateRequest((result, success, content) => answer = success ? result.text : content, new Dictionary<string, string> { { "level", "3" } });
            EngineHost.RunFrames(2);

            Assert.Contains("seg_new", answer);
            ServerRequest request = m_Server.RequestsWithCode("sync_liveops").Last();
            Assert.Equal("ts-segment.example", request.Host);
            // The extra fields passed in are sent as they are, along with the device's OS
            // category.
            Assert.Equal(("3", "ANDROID"), (request.Fields["level"], request.Fields["device_os_category"]));

            // The third argument set to true sends the request to the development host.
            Server.SendServerLiveopsUpdateRequest(null, new Dictionary<string, string>(), true);
            EngineHost.RunFrames(2);
            Assert.Equal("ts-segment-dev.example", m_Server.RequestsWithCode("sync_liveops").Last().Host);
        }

        private FacebookCloudManager CloudManager()
        {
            // The instance is read before the career is set, and the uploaded metadata is taken
            // from the career that `SetCareer` writes.
            FacebookCloudManager cloud = FacebookCloudManager.Instance;
            SetCareer(1780000000);
            return cloud;
        }

        private static void SetCareer(long editionTimestamp)
        {
            // These career, season, week and edition values are the ones the cloud metadata and
            // the backup popup are expected to report back.
            Game.currentGameState.operationStatus = new OperationStatus { editionTimestamp = editionTimestamp };
            Game.currentGameState.currentCareer = 2;
            Game.currentGameState.currentSeason = 3;
            Game.currentGameState.currentWeek = 14;
        }

        // Job: cloud save read, upload, download and restore
        [Fact]
        public void CloudSaveIsUploadedReadAndRestored()
        {
            GameObject root = Boot();
            SignInWithAccount();
            FacebookCloudManager cloud = CloudManager();
            var restored = new List<bool>();
            // The listener is kept in a variable so that the same delegate can be removed in the
            // `finally` block. Otherwise it would stay registered for later tests.
            UnityEngine.Events.UnityAction<bool> listener = restored.Add;
            GlobalEvents.AddListener(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, listener);
            try
            {
                cloud.RequestManualSaveToCloud(false);
                EngineHost.RunFrames(3);
                byte[] uploaded = SaveBytes();
                Assert.Equal(uploaded, m_Server.CloudSaves["FB_L1"].Bytes);

                // The local save is changed after the upload, so the restore can be seen replacing
                // it.
                Game.currentGameState.playerProfileDB.player.currency.softCurrency = 1;
                Game.SaveGameState();
                cloud.RequestRestoreSaveFromCloudConfirmPopup(false);
                EngineHost.RunFrames(2);
                // The confirm popup is read through the private `m_RestoreConfirmPopup` field and
                // must be active before the restore runs.
                Assert.True(((GameObject)TestEngine.Get(cloud, "m_RestoreConfirmPopup")).activeSelf);
                Assert.Equal((2, 3, 14, 1780000000L, "Player One"), (cloud.cloudInfo.Career, cloud.cloudInfo.Season, cloud.cloudInfo.Week, cloud.cloudInfo.LastEditionDate, cloud.cloudInfo.Name));
                Assert.Equal(18, cloud.cloudInfo.CloudPlayerProfile.personal.age);

                cloud.OnRestoreConfirmed();
                EngineHost.RunFrames(2);
                Assert.Equal(uploaded, SaveBytes());
                // The restored event fires exactly once, with true.
                Assert.Equal(new[] { true }, restored);
                // After a restore, the PlayerPrefs key `m_KeyIgnoreCurrencyHash` is set to 1.
                Assert.Equal(1, PlayerPrefs.GetInt(DorrobexServerManager.m_KeyIgnoreCurrencyHash));
            }
            finally
            {
                GlobalEvents.RemoveListener(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, listener);
            }
        }

        [Fact]
        public void CloudMetadataThatDoesNotParseIsAnsweredAsAFailure()
        {
            GameObject root = Boot();
            SignInWithAccount();
            CloudManager().RequestManualSaveToCloud(false);
            EngineHost.RunFrames(3);
            // A stored `xp` that is not a number makes the metadata unparseable.
            m_Server.CloudSaves["FB_L1"].SaveData["xp"] = "not a number";

            var answers = new List<(bool, CloudInfoBase)>();
            Assert.True(Server.GetFacebookCloudData((success, content, info) => answers.Add((success, info))));
            EngineHost.RunFrames(2);
            // A failed parse still calls back, with success false and no cloud info.
            Assert.Equal(new[] { (false, (CloudInfoBase)null) }, answers);

            // A second read within five seconds is refused at once.
            Assert.False(Server.GetFacebookCloudData((success, content, info) => answers.Add((success, info))));
            // A refused read still calls its callback, so two answers are counted while only one
            // request reaches the server.
            Assert.Equal(2, answers.Count);
            Assert.Single(m_Server.RequestsWithCode("get_cloud_save_data"));
        }

        private static SendSavePopupBoot BuildSendSavePopup()
        {
            // The popup's error list holds a single item built from a template with a message
            // text. `FillViewFields` then gives the popup's other serialized fields, such as the
            // e-mail input, a child each.
            return TestEngine.Build<SendSavePopupBoot>(view =>
            {
                view.gameObject.AddComponent<Animator>();
                UILimitedListNoData list = Add<UILimitedListNoData>(view.transform, "Errors");
                ErrorSendSave errorTemplate = Add<ErrorSendSave>(list.transform, "Error");
                TestEngine.Set(errorTemplate, "m_Message", Add<Text>(errorTemplate.transform));
                TestEngine.Set(list, "m_ItemTemplate", errorTemplate.GetComponent<RectTransform>());
                TestEngine.Set(list, "m_ItemCapacity", 1);
                TestEngine.Set(view, "m_ErrorPopupParent", list);
                FillViewFields(view);
            });
        }

        // Job: the boot popup uploads the save with the e-mail and the crash reports
        [Fact]
        public void BootPopupUploadsTheSaveWithTheMailAndCrashReports()
        {
            Boot();
            EngineHost.AddCrashReport(new DateTime(2026, 5, 1), "NullReferenceException in Boot");
            // Three crashes are recorded since the last save was sent, so the test can check that
            // sending resets the count.
            SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave = 3;
            bool continued = false;
            SendSavePopupBoot popup = BuildSendSavePopup();
            popup.BootInitialize(() => continued = true);

            ((InputField)TestEngine.Get(popup, "m_InputEmail")).text = "player@example.invalid";
            popup.OnInputChanged();
            popup.OnClickButtonSend();
            popup.OnClickButtonSendSave();
            popup.StartUploading();
            EngineHost.RunFrames(3);

            SupportUpload upload = Assert.Single(m_Server.SupportUploads);
            Assert.Equal(SaveBytes(), upload.Bytes);
            Assert.Equal("player@example.invalid", upload.Email);
            Assert.Contains("NullReferenceException in Boot", upload.CrashReport);
            // The crash reports are cleared after they are uploaded, and the popup moves to its
            // "Show3" state.
            Assert.True(CrashReport.reports.Length == 0 && popup.GetComponent<Animator>().IsTriggerSet("Show3"));
            // Sending the save counts one send and sets the crash count back to zero.
            Assert.Equal((1, 0), (SendSaveToDorrobex.Instance.NumberTimePlayerSentSave, SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave));
            popup.OnEnd();
            // `OnEnd` runs the continuation given to `BootInitialize`, which lets the boot go on.
            Assert.True(continued);
        }

        // Job: the counters and boot points in PlayerPrefs, and the eligibility to send a save
        [Fact]
        public void BootPointsCountersAndEligibilityToSendTheSave()
        {
            Boot();
            SendSaveToDorrobex sender = SendSaveToDorrobex.Instance;
            // A full boot records `FirstFlowInitialisationFinished` as the best boot point.
            Assert.Equal(SendSaveToDorrobex.BootPointAchieved.FirstFlowInitialisationFinished, sender.GetPlayerPrefAsPointAttained());

            // A new session that stops during the live-ops step, with crash reports kept.
            TestEngine.Set(sender, "m_CurrentBestBootPointAchieved", 0);
            sender.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.EndLiveOps);
            sender.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.BeginningLiveOps);
            // A lower point set after a higher one does not replace it, so the best stays at
            // `EndLiveOps`.
            Assert.Equal(SendSaveToDorrobex.BootPointAchieved.EndLiveOps, sender.GetPlayerPrefAsPointAttained());
            EngineHost.AddCrashReport(DateTime.UtcNow, "crash");
            // A session that stopped short of a full boot and has a crash report needs a save
            // sent. The second call returns false, because the check is only made once until
            // `m_Initialized` is cleared.
            Assert.True(sender.InitializeThenGetIfNeedSaveSending());
            Assert.False(sender.InitializeThenGetIfNeedSaveSending());

            bool before = sender.CanPlayerSendSave();
            sender.NumberTimeCrahsedSinceSentSave = 2;
            bool twoCrashes = sender.CanPlayerSendSave();
            sender.NumberTimePlayerSentSave = 1;
            // Sending is not allowed with no crashes, is allowed after two crashes and is refused
            // again once a save has been sent.
            Assert.Equal((false, true, false), (before, twoCrashes, sender.CanPlayerSendSave()));

            sender.InitSegmentation();
            Assert.False(sender.CanPlayerSeeButtonOnSettingsToSendSave);
            // The segment id is a semicolon-separated list. The settings button is shown when one
            // of the entries is `seg_send_save_btn`.
            Game.currentGameState.segmentationData = new GameState.SegmentationData { segmentId = "seg_a;seg_send_save_btn" };
            sender.InitSegmentation();
            Assert.True(sender.CanPlayerSeeButtonOnSettingsToSendSave);
            Assert.False(sender.IsValidEmail("player-at-example"));

            // The save is overwritten with bytes the test expects not to load, and the
            // initialization is reset. The check then answers false.
            File.WriteAllBytes(UserData.GetSavegamePath(BootGame.savegameId), new byte[] { 0xFF, 0xFF, 0xFF });
            TestEngine.Set(sender, "m_Initialized", false);
            Assert.False(sender.InitializeThenGetIfNeedSaveSending());
        }

        // Job: download of a save file by URL, with its acknowledgements
        [Fact]
        public void ASavePlacedBySupportIsDownloadedByUrlAndAcknowledged()
        {
            Boot();
            // The save that is placed on the server and the later local save differ in soft
            // currency, so the download can be seen replacing the file.
            Game.currentGameState.playerProfileDB.player.currency.softCurrency = 4242;
            Game.SaveGameState();
            byte[] placed = SaveBytes();
            Game.currentGameState.playerProfileDB.player.currency.softCurrency = 1;
            Game.SaveGameState();
            m_Server.PlaceSave(Device, placed);

            bool called = false, replaced = false;
            GetSaveFromDorrobex.Instance.GetURLForSettingsThenCall(() => called = true);
            EngineHost.RunFrames(2);
            // Asking for the URL both finds the placed file and turns on the notification in
            // settings.
            Assert.True(called && GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload() && GetSaveFromDorrobex.Instance.SettingsNotificationShouldAppear);

            GetSaveFromDorrobex.Instance.DownloadSaveThenCall(done => replaced = done);
            EngineHost.RunFrames(4);
            Assert.True(replaced && !GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload());
            Assert.Equal(placed, SaveBytes());
            // One download, one downloaded acknowledgement and one used acknowledgement are
            // recorded, each for the test device.
            Assert.Equal(new[] { Device, Device, Device }, m_Server.SaveDownloads.Concat(m_Server.SaveDownloadedAcks).Concat(m_Server.SaveUsedAcks));
        }

        // Job: the backup-restored popup and the iCloud start-app restore choice
        [Fact]
        public void BackupRestoredPopupShowsTheRestoredCareerAndTheStartAppChoiceIsKept()
        {
            GameObject root = Boot();
            SetCareer(1780315200);
            Router router = TestEngine.Build<Router>(null, root.transform);
            // The season and career views get the format ids their texts are built from. The
            // backup date view is set as a field so that its value can be read back.
            BuildFlow<BackupSaveRestoredAppFlow, BackupSaveRestoredAppFlowView>(router, "/home/backupRestored", prefab =>
            {
                var season = Add<Home.SeasonTimeOneLineView>(prefab.transform);
                season.GetComponent<I18NText>().formatId = "ID_BACKUP_SEASON_WEEK";
                var career = Add<Home.CareerOneLineView>(prefab.transform);
                career.GetComponent<I18NText>().formatId = "ID_BACKUP_CAREER";
                TestEngine.Set(prefab, "m_SeasonDisplay", season);
                TestEngine.Set(prefab, "m_CareerDisplay", career);
                TestEngine.Set(prefab, "m_TextLastDateBackup", Add<SaveInfoBackupDateView>(prefab.transform));
            });

            Router.DispatchTo(new Request("/home/backupRestored"), true);
            EngineHost.RunFrames(2);
            var view = (BackupSaveRestoredAppFlowView)TestEngine.Get(router.GetComponentInChildren<BackupSaveRestoredAppFlow>(), "m_Instance");
            Assert.True(PersistentData.Instance.BackupPopupShown);
            // The texts are built from the season, week and career that `SetCareer` wrote just
            // before.
            Assert.Equal(("Season 3 - Week 14", "Career 2"), (view.GetComponentInChildren<Home.SeasonTimeOneLineView>().GetComponent<Text>().text, view.GetComponentInChildren<Home.CareerOneLineView>().GetComponent<Text>().text));
            Assert.Equal(Util.UnixTimeStampToDateTime(1780315200), view.GetComponentInChildren<SaveInfoBackupDateView>().value);
            view.ClickOnContactUs();
            Assert.Equal("/home/GDPRPopup", router.history.Last().url); // support asks for its consent first
            PersistentData.Instance.BackupPopupToShow = true;
            // `BackupPopupToShow` is set before `Exit` to show that leaving clears both backup
            // flags, not only the one the dispatch set.
            view.Exit();
            Assert.False(PersistentData.Instance.BackupPopupToShow || PersistentData.Instance.BackupPopupShown);
            Assert.Equal("/home", router.history.Last().url);

            ICloudManager cloud = TestEngine.Build<ICloudManager>(manager =>
            {
                // Both popups are given Animators, because the restore choice sets triggers on
                // them.
                TestEngine.Set(manager, "m_BlackFilter", Add<BaseAnimatorAppFlowView>(manager.transform, "BlackFilter", true));
                TestEngine.Set(manager, "m_CloudStartAppRestorePopup", Add<BaseAnimatorAppFlowView>(manager.transform, "RestorePopup", true));
            }, root.transform);
            var blackFilter = (BaseAnimatorAppFlowView)TestEngine.Get(cloud, "m_BlackFilter");
            var restorePopup = (BaseAnimatorAppFlowView)TestEngine.Get(cloud, "m_CloudStartAppRestorePopup");
            Assert.Same(cloud, ICloudManager.Instance);
            // A new manager registers itself as the instance and starts with both popups hidden.
            Assert.False(blackFilter.gameObject.activeSelf || restorePopup.gameObject.activeSelf);

            cloud.OnStartAppRestoreCareerRequested();
            Assert.Equal(DorrobexCloudPopupState.StartAppRestoration, PersistentData.Instance.CloudPopUpCurrentState);
            // Asking to restore the career shows the black filter and dismisses the choice popup.
            // The start-up is not marked as loaded yet.
            Assert.True(blackFilter.gameObject.activeSelf && blackFilter.animator.IsTriggerSet("Show") && restorePopup.animator.IsTriggerSet("Dismiss") && !cloud.StartAppLoadingDone);
            cloud.OnStartAppNewCareerRequested();
            // Choosing a new career instead marks the start-up as loaded.
            Assert.True(cloud.StartAppLoadingDone);
        }

        /// <summary>The settings' code field handing the server's answer to the reward popup.</summary>
        private static void QueueCodeAnswer(WWW result, bool success, string error, string code)
        {
            // The settings view is built on an inactive object so that it does not run its own
            // start-up. Only the code and the callback are used.
            var settings = new GameObject("Settings");
            settings.SetActive(false);
            SettingsAppFlowView view = settings.AddComponent<SettingsAppFlowView>();
            TestEngine.Set(view, "m_CodeCurrentlyInputed", code);
            view.CallBackGetCodeContent(result, success, error);
        }

        private static Router BuildCodePopup(GameObject root)
        {
            Router router = TestEngine.Build<Router>(null, root.transform);
            BuildFlow<CodeContentPopupFlow, CodeContentPopupFlowView>(router, "/home/codeContentPopup", FillViewFields);
            // A `BankManager` with a chest popup object is added for the chest reward.
            TestEngine.Set(root.AddComponent<BankManager>(), "m_ChestOpeningPopup", new GameObject("ChestPopup"));
            return router;
        }

        private static CodeContentPopupFlowView Popup(Router router)
        {
            // The popup view is the flow's current instance, read from its private `m_Instance`
            // field.
            return (CodeContentPopupFlowView)TestEngine.Get(router.GetComponentInChildren<CodeContentPopupFlow>(), "m_Instance");
        }

        /// <summary>Claims each reward the popup shows until it routes to the settings, closing each level-up popup on the way.</summary>
        private static void ClaimAll(Router router)
        {
            // The level-up flow is registered so that an XP reward can route to it while the loop
            // runs.
            BuildFlow<XPLevelUpAppFlow, BaseAnimatorAppFlowView>(router, "/home/levelup", view => { });
            // The loop runs while reward data is left. Each click applies the shown reward and
            // then routes either to the next popup, to the level-up popup or, once the data is
            // gone, to the settings.
            for (int shown = 0; PersistentData.Instance.codeContentData != null; shown++)
            {
                // Thirty rounds is more than any test here queues, so the loop fails instead of
                // hanging when the popup never ends.
                Assert.True(shown < 30, "the popup never ends");
                CodeContentPopupFlowView view = Popup(router);
                view.OnClick();
                view.SendRouteToNewPopup();
                Request last = router.history.Last();
                if (last.baseURL == "/home/levelup")
                    ((BaseAnimatorAppFlowView)TestEngine.Get(router.GetComponentInChildren<XPLevelUpAppFlow>(), "m_Instance")).Dismiss();
            }
            Assert.Equal("/home/settings", router.history.Last().url);
        }

        // Job: code redemption through the server and the reward popup
        [Fact]
        public void ACodesRewardsAreAppliedOneByOneAndSaved()
        {
            GameObject root = Boot();
            Router router = BuildCodePopup(root);
            m_Server.AddCode(new RewardCode("ALLREWARDS", new DateTime(2099, 1, 1, 0, 0, 0, DateTimeKind.Utc), 5,
                RewardCode.Row("CREDIT_SC", "1000"), RewardCode.Row("CREDIT_HC", "30"), RewardCode.Row("CREDIT_ENERGY", "10"),
                RewardCode.Row("CREDIT_ENERGY_RELOAD", "2"), RewardCode.Row("CREDIT_UNLIMITED_ENERGY", "3"), RewardCode.Row("SET_XP_LEVEL", "2"),
                RewardCode.Row("FREE_STAFF", "0", "", "STAFF_COACH_1"), RewardCode.Row("SET_TRAINING_LEVEL", "2", "", "TRAINING_PHYSICAL"),
                RewardCode.Row("CREDIT_TACTICS", "", "", "TACTIC_BASELINE", "3"), RewardCode.Row("CREDIT_CHEST", "", "", "CHEST_RANDOM"),
                RewardCode.Row("DISCOUNT_STAFF", "50", "24", "Coach")));
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // The rank is set to 500 before the rewards are applied.
            player.gameplay.rank = 500;
            int sc = player.currency.softCurrency, hc = player.currency.hardCurrency;
            int tactics = player.inventory.tacticInstances.Single(t => t.tacticClassId == "TACTIC_BASELINE").count;

            // The settings answer callback stores the server's reward rows for the popup, and
            // `ClaimAll` then applies them one by one.
            Server.GetCodeStatus((result, success, error) => QueueCodeAnswer(result, success, error, "ALLREWARDS"), "ALLREWARDS");
            EngineHost.RunFrames(2);
            Assert.Equal("ts-segment.example", Assert.Single(m_Server.RequestsWithCode("get_code_reward")).Host);
            ClaimAll(router);

            // The save is loaded from disk, which proves the rewards were saved and not only
            // applied in memory.
            PlayerProfile saved = Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId)).playerProfileDB.player;
            // The level is set to 2. Soft currency grows by the 1000 credited plus 100 more, and
            // hard currency by the 30 credited plus 2 more.
            Assert.Equal((2, sc + 1000 + 100, hc + 30 + 2), (saved.currency.experienceLevel, saved.currency.softCurrency, saved.currency.hardCurrency));
            Assert.Equal(DataModel.StaffInstance.Status.Hired, Assert.Single(saved.inventory.inventoryStaff).status);
            Assert.Contains(saved.inventory.inventoryTrainings, t => t.trainingClassId == "TRAINING_PHYSICAL_1");
            Assert.Equal(tactics + 3, saved.inventory.tacticInstances.Single(t => t.tacticClassId == "TACTIC_BASELINE").count);
            Assert.Equal("CHEST_BRONZE", Assert.Single(saved.inventory.availableChests).chestClassId);
            // The staff discount row's "24" becomes an override of 86400 seconds, which is 24 ×
            // 3600.
            Assert.Contains(saved.inventory.listIDCommunityGiftsUsed, g => g.idCommunityGift == "GIFT_STAFF_HIRING" && g.overrideDuration == 86400 && g.staffCategoryOverride);
            // Energy is set to 10, two energy drinks and three unlimited matches are credited.
            Assert.Equal((10f, 2, 3), (saved.gameplay.energy, saved.inventory.energyDrinkCount, saved.gameplay.unlimitedEnergyMatches));
            // The last score reported to the leaderboard is expected to be 2.
            Assert.Equal(2L, EngineHost.reportedScores.Last().score);
        }

        [Theory]
        [InlineData("SUMMER2019", "This code has expired.")]
        [InlineData("LASTONE", "This code has already been used.")]
        [InlineData("NOSUCHCODE", "This code is not valid.")]
        public void ACodeThatGivesNothingShowsItsError(string code, string message)
        {
            GameObject root = Boot();
            Router router = BuildCodePopup(root);
            Server.GetCodeStatus((result, success, error) => QueueCodeAnswer(result, success, error, code), code);
            EngineHost.RunFrames(2);

            CodeContentPopupFlowView view = Popup(router);
            // An error from the server is shown in the popup's error text with the "ShowError"
            // trigger.
            Assert.Equal((message, true), (((Text)TestEngine.Get(view, "m_ErrorMessage")).text, view.animator.IsTriggerSet("ShowError")));
            // Going on from the error still ends in the settings.
            ClaimAll(router);
        }

        [Fact]
        public void TheRewardPopupOpenedWithNothingToShowClosesAtOnce()
        {
            GameObject root = Boot();
            Router router = BuildCodePopup(root);
            // An empty, non-null list opens the popup with nothing to show.
            PersistentData.Instance.codeContentData = new List<Dictionary<string, string>>();
            Router.DispatchTo(new Request("/home/codeContentPopup"), true);

            CodeContentPopupFlowView view = Popup(router);
            Assert.True(view.animator.IsTriggerSet("InstantDismiss"));
            view.SendRouteToNewPopup();
            // Going on from the empty popup clears the data to null and routes to the settings.
            Assert.Equal((null, "/home/settings"), (PersistentData.Instance.codeContentData, router.history.Last().url));
        }

        [Fact]
        public void ARewardThatCannotBeAppliedIsFollowedByAnErrorAndTheRestStillComes()
        {
            GameObject root = Boot();
            Router router = BuildCodePopup(root);
            int sc = Game.currentGameState.playerProfileDB.player.currency.softCurrency;
            // The first row's value "two" is not a number, so that reward cannot be applied. The
            // second row has an empty value and carries its amount in `reward_amount`.
            PersistentData.Instance.codeContentData = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "reward_type", "SET_TRAINING_LEVEL" }, { "reward_value", "two" }, { "reward_item_id", "TRAINING_PHYSICAL" } },
                new Dictionary<string, string> { { "reward_type", "CREDIT_SC" }, { "reward_value", "" }, { "reward_amount", "70" } },
            };
            Router.DispatchTo(new Request("/home/codeContentPopup"), true);
            CodeContentPopupFlowView view = Popup(router);
            // Moving past the first reward brings the error text, and the loop then still applies
            // the second row.
            view.SendRouteToNewPopup();
            Assert.StartsWith("An Error", ((Text)TestEngine.Get(view, "m_ErrorMessage")).text);
            ClaimAll(router);
            // The soft currency grows by the 70 taken from `reward_amount`.
            Assert.Equal(sc + 70, Game.currentGameState.playerProfileDB.player.currency.softCurrency);
        }

        [Fact]
        public void ARewardWithoutItsTypesConfigurationShowsAnErrorOnce()
        {
            GameObject root = Boot();
            Router router = BuildCodePopup(root);
            // The configuration is shared across tests, so its types are kept here and put back in
            // the `finally` block.
            CodeContentObject content = GameConfiguration.codeContentObject;
            object types = TestEngine.Get(content, "m_CodeTypesConfiguration");
            TestEngine.Set(content, "m_CodeTypesConfiguration", null);
            try
            {
                PersistentData.Instance.codeContentData = new List<Dictionary<string, string>>
                {
                    new Dictionary<string, string> { { "reward_type", "CREDIT_SC" }, { "reward_value", "70" } },
                };
                Router.DispatchTo(new Request("/home/codeContentPopup"), true);
                Assert.StartsWith("An Error", ((Text)TestEngine.Get(Popup(router), "m_ErrorMessage")).text);
                // The missing configuration gives an error, and the popup still ends in the
                // settings instead of looping.
                ClaimAll(router);
            }
            finally
            {
                TestEngine.Set(content, "m_CodeTypesConfiguration", types);
            }
        }
    }
}
