using System;
using System.Collections.Generic;
using System.Linq;
using Analytics;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using DMV = LorriTra.DataModelView;

namespace LorriTra.Tests
{
    /// <summary>The social part: Facebook login and like, the consent popups, Instagram and the mailing list.</summary>
    public class SocialTests
    {
        /// <summary>Boots the game as the start does (a new game, HC 20) and gives the managed profile.</summary>
        private static DMV.PlayerProfile Boot()
        {
            BootScene.SetUp(TestEngine.Reset());
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            AnalyticsService.Clear();
            return PlayerHelpers.GetManagedPlayerProfile();
        }

        private static T Child<T>(string name = null) where T : Component
        {
            return new GameObject(name ?? typeof(T).Name, typeof(RectTransform)).AddComponent<T>();
        }

        private static bool Sent(string eventName, string source)
        {
            return AnalyticsService.events.Any(e => e.name == eventName && Equals(e.parameters["source"], source));
        }

        private static GameState Reloaded()
        {
            return Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));
        }

        private static GameState.InGameNotificationEntity Notification(GameState state, InGameNotificationZoneType zone)
        {
            return state.notificationEntities.FirstOrDefault(n => n.notificationType == zone);
        }

        // ----- Jobs -----

        [Fact]
        public void FirstLoginRewardWidgetsAndNotification()
        {
            Boot();
            GameObject top = new GameObject("Top"), middle = new GameObject("Middle"), reward = new GameObject("Reward");
            FacebookLoginPopup popup = TestEngine.Build<FacebookLoginPopup>(p => { TestEngine.Set(p, "m_TopContent", top); TestEngine.Set(p, "m_MiddleContent", middle); });
            FacebookRewardDisplayer displayer = TestEngine.Build<FacebookRewardDisplayer>(d => TestEngine.Set(d, "m_Reward", reward));
            Text amount = Child<Text>();
            FacebookSetRewardInPopup setReward = TestEngine.Build<FacebookSetRewardInPopup>(s => TestEngine.Set(s, "m_TextHardCurrency", amount));

            popup.SetLoginPopup(false);
            Assert.False(top.activeSelf || middle.activeSelf);
            popup.SetLoginPopup(true);
            Assert.True(top.activeSelf && middle.activeSelf);
            reward.SetActive(false);
            Game.currentGameState.socialInfo = new GameState.SocialInfo();
            displayer.UpdateData();
            setReward.UpdateData();
            Assert.True(reward.activeSelf);
            Assert.Equal("15", amount.text);

            // The reward popup of the first login badges the settings tabs but the one open.
            PersistentData.Instance.currentSettingsTab = SettingsTab.GameSave;
            FacebookFirstLoginRewardAppFlowView view = TestEngine.Build<FacebookFirstLoginRewardAppFlowView>();
            view.Show();
            Assert.Equal(1, InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogin));
            Assert.Equal(0, InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogout));
            Assert.Equal(1, Notification(Reloaded(), InGameNotificationZoneType.SettingsFacebookLogin).notificationCount);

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
            EngineHost.RunFrames(1);
            Assert.NotNull(Game.currentGameState.socialInfo.instagramPopupStatus);
            instagram.gameObject.SetActive(false);
            instagram.gameObject.SetActive(true);
            Assert.Equal("Follow us: +10 HC", reward.text);
            Assert.True(animator.IsTriggerSet("InstagramDisplayReward"));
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
            mailing.Initialize(GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration());
            Assert.True(mailing.gameObject.activeSelf);
            Assert.Equal(new[] { "Newsletter", "News and gifts by e-mail", "Sign up" }, new[] { title.text, subtitle.text, button.text });
            mailing.OnClickButton();
            Assert.Equal("https://newsletter.lorritra.example/signup", EngineHost.openedUrls.Last());
            Assert.True(Sent("mailing_list_url_displayed", "Settings"));
        }

        // ----- Rules the jobs rest on -----

        [Fact]
        public void InstagramFollowGoesThroughThePopupWhenTheLayoutSaysSoAndHidesTheRewardOnceFollowed()
        {
            Boot();
            Router router = TestEngine.Build<Router>();
            Text reward = Child<Text>();
            reward.text = "before";
            Game.currentGameState.socialInfo = new GameState.SocialInfo { instagramPopupStatus = new GameState.InstagramPopupStatus { instagramFollowed = true } };
            SocialInstagramSettings instagram = TestEngine.Build<SocialInstagramSettings>(s =>
            {
                TestEngine.Set(s, "m_InstagramSettingsAnimator", Child<Animator>());
                TestEngine.Set(s, "m_CurrencyReward", reward);
            });
            Assert.Equal("before", reward.text);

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
            Assert.Empty(EngineHost.openedUrls);
            Assert.Equal("/home/FUOIPopup", router.history.Last().url);
        }

        [Fact]
        public void MailingListBlockIsHiddenWithoutItsConfigurationOrWhenTheSettingsTableHidesIt()
        {
            Boot();
            MailingListBlock mailing = TestEngine.Build<MailingListBlock>();
            mailing.Initialize(null);
            Assert.False(mailing.gameObject.activeSelf);
            mailing.OnClickButton();
            Assert.Empty(EngineHost.openedUrls);

            SettingsBlock row = GameConfiguration.SettingsBlocksObject.definitions.Single(b => b.blockId == "ID_MAILING_LIST");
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
        public void NotificationsAddUpPerZoneAndAResetClearsOnlyTheShownCount()
        {
            Boot();
            InGameNotificationManager notifications = InGameNotificationManager.Instance;
            notifications.AddNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, 2, false);
            notifications.AddNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, 1, false);
            Assert.Equal(3, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_OPTIONS));
            Assert.Null(Notification(Reloaded(), InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));

            notifications.ResetNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, true);
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE));
            GameState.InGameNotificationEntity saved = Notification(Reloaded(), InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE);
            Assert.Equal(new[] { 0, 3 }, new[] { saved.notificationCount, saved.totalNotificationCount });

            Game.currentGameState = null;
            notifications.AddNotification(InGameNotificationZoneType.SettingsFacebookLogin, 1, true);
            Assert.Equal(0, notifications.GetNotificationDisplayCount(InGameNotificationZoneType.SettingsFacebookLogin));
        }

        [Fact]
        public void ConsentGateOpensThePopupOnlyWhenItsRowIsOnAndNoConsentIsSaved()
        {
            Boot();
            Router router = TestEngine.Build<Router>();
            List<string> ran = new List<string>();
            Game.currentGameState.socialInfo = new GameState.SocialInfo();

            Assert.True(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, false, AppAnalytics.ScreenName.Bank, () => ran.Add("support")));
            Assert.Empty(ran);
            Assert.Equal("/home/GDPRPopup", router.history.Last().url);
            Assert.Equal(GDPRPopupsObject.ID_POPUP_HELPSHIFT, PersistentData.GDPRPopupState);
            Assert.False(PersistentData.GDPRComeFromFlow);
            Assert.Equal(AppAnalytics.ScreenName.Bank, PersistentData.GDPRComeFromScreen);
            PersistentData.GDPRNextAction();
            Assert.Equal(new[] { "support" }, ran);

            Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = true;
            Assert.False(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("agreed")));
            Assert.False(PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_ADINCUBE_FIRST_VIDEO, true, AppAnalytics.ScreenName.TennisClub, () => ran.Add("row off")));
            Assert.Equal(new[] { "support", "agreed", "row off" }, ran);
            Assert.Single(router.history);
        }
    }
}
