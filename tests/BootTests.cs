/*
 * Drives the game's boot through the engine host against a local game server stub. The tests check
 * the boot points stored in player prefs, the live-ops data written to the save and the
 * crash-report popup. Each test gets a fresh data path from TestEngine.Reset and calls Start,
 * which rebuilds the boot scene and clears the two save singletons and the current game state, so
 * each start acts like a new launch on the same device data. Frames then run either until the boot
 * flag is set or a fixed count at a time. Results are read back from the save file, player prefs
 * and the managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using UnityEngine;
using Xunit;
using Point = SendSaveToDorrobex.BootPointAchieved;

namespace LorriTra.Tests
{
    /// <summary>
    /// The boot in the game's own code (boot points, crash check, live-ops sync) and the
    /// managers of the boot scene.
    /// </summary>
    public class BootTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServer m_Server;

        /// <summary>
        /// xUnit builds a new BootTests for each test but shares one fixture across the class, so
        /// segments and uploads left by an earlier test are cleared here.
        /// </summary>
        public BootTests(GameServerFixture fixture)
        {
            m_Server = fixture.Server;
            m_Server.Segments.Clear();
            m_Server.SupportUploads.Clear();
        }

        /// <summary>A start of the program on the device's data: the boot scene built, its frames not run yet.</summary>
        private static GameObject Start(string dataPath, string serverBaseUrl)
        {
            BootScene.SetUp(dataPath);
            // Clears the static m_Instance of both save classes by reflection, so the next access
            // makes a new instance instead of reusing one from an earlier start.
            foreach (Type type in new[] { typeof(SendSaveToDorrobex), typeof(GetSaveFromDorrobex) })
                type.GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Game.currentGameState = null;
            // A null URL is passed for the offline start in the first test.
            EngineHost.serverBaseUrl = serverBaseUrl;
            return BootScene.Build();
        }

        /// <summary>
        /// The boot point stored in player prefs, read through the save sender.
        /// </summary>
        private static Point PointReached => SendSaveToDorrobex.Instance.GetPlayerPrefAsPointAttained();

        // Job: a first start marks every boot point in order and stores the server's segment, offers and
        // texts in the save; a second start with no connection still boots.
        [Fact]
        public void FirstStartMarksTheBootPointsStoresTheServersLiveOpsAndASecondStartBootsOffline()
        {
            // The rule matches only xp_level "1" and season "1". The offer started an hour ago
            // with a duration of 7200, the discount runs from a day before now to a day after, and
            // one text has an en/US value.
            m_Server.Segments.Add(new LiveOpsSegment { Id = "seg_beginners", Tags = "new", Rule = fields => fields["xp_level"] == "1" && fields["season"] == "1",
                Content = new Dictionary<string, object>
                {
                    { "serverSpecialOffers", new[] { new Dictionary<string, object> { { "offerUniqueID", "STARTER_PACK" }, { "isEnabled", 1 }, { "maxAmount", 1 },
                        { "startDate", DateTime.UtcNow.AddHours(-1).ToOADate() }, { "timeDuration", 7200 } } } },
                    { "serverDiscountsHC", new[] { new Dictionary<string, object> { { "discountCampaignID", "HC_10" },
                        { "startDate", DateTime.UtcNow.AddDays(-1).ToOADate() }, { "endDate", DateTime.UtcNow.AddDays(1).ToOADate() } } } },
                    { "serverI18NConfig", new[] { new Dictionary<string, object> { { "id", "ID_SERVER_NEWS" },
                        { "entries", new[] { new Dictionary<string, object> { { "language", "en" }, { "region", "US" }, { "value", "Welcome back" } } } } } } },
                } });
            // A second segment with no rule or content; the save must name the beginners segment,
            // not this one.
            m_Server.Segments.Add(new LiveOpsSegment { Id = "seg_others" });
            string data = TestEngine.Reset();
            Start(data, m_Server.BaseUrl);
            var points = new List<Point>();
            // Runs frames until the boot is done. The stored point is appended only once the key
            // exists and only when it differs from the last one appended.
            EngineHost.RunUntil(() =>
            {
                if (PlayerPrefs.HasKey("PLAYER_BOOT_POINT_ACHIEVED") && (points.Count == 0 || points.Last() != PointReached))
                    points.Add(PointReached);
                return BootGame.isDone;
            });

            Assert.True(BootGame.isDone);
            // Sorting and removing duplicates leaves the list unchanged only if each point comes
            // later in enum order than the one before it.
            Assert.Equal(points.OrderBy(p => p).Distinct(), points);
            Assert.Equal((Point.BeginningLiveOps, Point.FirstFlowInitialisationFinished), (points.First(), points.Last()));
            // Reads the save back from disk, so the checks cover what was written and not only the
            // in-memory state.
            GameState.SegmentationData saved = Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId)).segmentationData;
            Assert.Equal(("seg_beginners", "new"), (saved.segmentId, saved.segmentTags));
            Assert.Equal("STARTER_PACK", saved.serverSpecialOffers.Single().offerUniqueID);
            Assert.Equal("HC_10", saved.serverDiscountsHC.Single().discountCampaignID);
            // The same content must also have reached the offer, discount and text managers.
            Assert.NotNull(SpecialOfferManager.Instance.GetSpecialOffer("STARTER_PACK"));
            Assert.Equal("HC_10", DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(false).discountCampaignID);
            Assert.Equal("Welcome back", I18N.GetFormat("ID_SERVER_NEWS"));
            Assert.NotNull(Game.currentGameState.socialInfo);

            // Same data with no server: the boot must still finish, and the segment comes from the
            // saved state.
            Start(data, null);
            Assert.True(BootScene.RunBoot());
            Assert.Equal("seg_beginners", Game.currentGameState.segmentationData.segmentId);
        }

        // Job: after boots that died with crash reports, the send-save popup uploads the save and the boot goes on;
        // after a clean boot it is not shown.
        [Fact]
        public void BootsThatDiedWithCrashReportsOfferToSendTheSaveAndACleanBootDoesNot()
        {
            // A first, complete boot gives a finished boot point to count crashes from.
            string data = TestEngine.Reset();
            Start(data, m_Server.BaseUrl);
            Assert.True(BootScene.RunBoot());
            SendSavePopupBoot popup = null;
            for (int crash = 1; crash <= 3; crash++)
            {
                // The last boot stopped at its first frame: crashes are counted from the next start on.
                popup = Start(data, m_Server.BaseUrl).GetComponentInChildren<SendSavePopupBoot>(true);
                // The report is added before the single frame runs, so the boot sees it on this
                // start.
                EngineHost.AddCrashReport(DateTime.UtcNow, "crash " + crash);
                EngineHost.RunFrames(1);
                Assert.NotEqual(Point.FirstFlowInitialisationFinished, PointReached);
                // Only the third start shows the popup.
                Assert.Equal(crash == 3, popup.gameObject.activeSelf);
            }
            // The first of the three starts follows the finished boot, so only crashes 2 and 3
            // count, giving 2.
            Assert.Equal(2, SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave);
            // While the popup is shown the boot does not finish.
            Assert.False(BootGame.isDone);

            popup.OnClickButtonSendSave();
            popup.StartUploading();
            // Three frames let the upload reach the server stub, which must hold one upload whose
            // crash report contains the latest report text.
            EngineHost.RunFrames(3);
            Assert.Contains("crash 3", Assert.Single(m_Server.SupportUploads).CrashReport);
            // Closing the popup lets the boot run to its last point.
            popup.OnEnd();
            Assert.True(BootScene.RunBoot());
            Assert.Equal(Point.FirstFlowInitialisationFinished, PointReached);

            // This start follows a finished boot, so its crash report does not raise the popup.
            popup = Start(data, m_Server.BaseUrl).GetComponentInChildren<SendSavePopupBoot>(true);
            EngineHost.AddCrashReport(DateTime.UtcNow, "crash after a clean boot");
            Assert.True(BootScene.RunBoot());
            Assert.False(popup.gameObject.activeSelf);
        }
    }
}
