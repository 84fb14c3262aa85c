/*
 * Drives the Facebook like popup: a login variant when Facebook is not ready and a like variant
 * when it is, each with a first-time hard currency reward. Like buttons set a wait flag that
 * OnApplicationFocus finishes when the app regains focus. Every close goes through DismissView,
 * which schedules the next display from weeks played.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra.DataModel;
using LorriTra._Router;

namespace LorriTra
{
    public class FacebookLikePopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [Header("Currency reward")]
        [SerializeField]
        private Text m_CurrencyRewardLogin;
        [SerializeField]
        private Text m_CurrencyRewardLike;
        private bool m_waitForFocusFirstLike = false;
        private bool m_waitForFocusNormalLike = false;
        /// <summary>
        /// Holds the result of the GDPR check made on login; when true, DismissView skips the /home
        /// dispatch once and then clears it.
        /// </summary>
        private bool m_doNotDispatchToHome = false;



        public void Initialize()
        {
            if (FacebookManager.Instance != null)
            {
                FacebookManager.Instance.CheckSaveSocialInfo();

                // Created here when missing because DismissView, possibly called just below, reads
                // numberOfDisplayTimes and writes weekToWaitBeforeDisplay on it.
                if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
                {
                    Game.currentGameState.socialInfo.facebookLikePopupStatus = new LorriTra.DataModel.GameState.FacebookLikePopupStatus();
                }

                // Closes at once when the page is already liked, or when like checking is off and
                // the first like reward was already collected; the analytics and sound below still
                // run.
                if (FacebookManager.Instance.UserLikedPage || (!FacebookManager.Instance.CheckFacebookUserLike && Game.currentGameState.socialInfo.firstLikeHcRewardCollected))
                {
                    DismissView();
                }

                AppAnalytics.fbLikePopupDisplayed(AppAnalytics.FacebookLikeSource.WorldMap.ToString());
                Audio.Play("ID_AUDIO_FACEBOOK_LIKE_POPUP_APPEARS");
            }
        }

        private void Update()
        {
            // Runs every frame: a ready Facebook session shows the like variant, otherwise the
            // login variant; reward text is filled only for the first-time variant.
            if (FacebookManager.Instance.IsFacebookReady())
            {
                if (Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
                {
                    animator.SetTrigger("NormalLike");
                }
                else
                {
                    animator.SetTrigger("FirstLike");
                    m_CurrencyRewardLike.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LIKE_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward().ToString());
                }
            }
            else
            {
                if (Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
                {
                    animator.SetTrigger("NormalLogin");
                }
                else
                {
                    animator.SetTrigger("FirstLogin");
                    m_CurrencyRewardLogin.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());
                }
            }
        }

        public override void DismissView()
        {
            // Finds the row whose numPopupDisplayed equals the stored display count and sets
            // weekToWaitBeforeDisplay to weeks played plus that row's weeksToWait, e.g. 20 weeks
            // played, count 2, matching row with 4 gives 24. The count itself is not changed here.
            var popupDisplayedNumber = Game.currentGameState.socialInfo.facebookLikePopupStatus.numberOfDisplayTimes;

            bool delayFound = false;
            var laterChoiceProbNumber = GameConfiguration.facebookLikePopupObject.laterChoiceFBLikeProbabilitiesObject.definitions;

            foreach (var laterProbs in laterChoiceProbNumber)
            {
                if (laterProbs.numPopupDisplayed == popupDisplayedNumber)
                {
                    var finalWeekToWait = PlayerHelpers.GetTotalNumberWeekPlayed() + laterProbs.weeksToWait;
                    Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay = finalWeekToWait;

                    delayFound = true;
                    break;
                }
            }

            // With no matching row the last row's delay is used, so the table needs at least one
            // row.
            if (!delayFound)
            {
                var finalWeekToWait = PlayerHelpers.GetTotalNumberWeekPlayed() + laterChoiceProbNumber[laterChoiceProbNumber.Length - 1].weeksToWait;
                Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay = finalWeekToWait;
            }

            base.DismissView();

			// The flag is reset after use so a later dismiss routes to /home again.
			if (!m_doNotDispatchToHome)
				Router.DispatchTo(new Request("/home"), true);

			m_doNotDispatchToHome = false;

            Audio.Play("ID_AUDIO_FACEBOOK_LIKE_POPUP_CLOSES");
        }

        public void OnNerverAgainRequest()
        {
            Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
            Game.SaveGameState();
        }

        public void OnFacebookLoginRequest()
        {
			// Stores the bool returned by GoToGDPRPopupIfNecessary, which is given
			// SendFacebookLogin as its action; a true result makes the next DismissView skip its
			// /home dispatch.
			m_doNotDispatchToHome = PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.FacebookLikePopup, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookFirstLikeRequest()
        {
            FacebookManager.Instance.SendFacebookLike();

            // Completion is deferred to OnApplicationFocus, which acts on this flag when focus
            // returns.
            m_waitForFocusFirstLike = true;
            m_waitForFocusNormalLike = false;
            AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.WorldMap.ToString());
        }

        public void OnFacebookNormalLikeRequest()
        {
            FacebookManager.Instance.SendFacebookLike();

            m_waitForFocusFirstLike = false;
            m_waitForFocusNormalLike = true;
            AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.WorldMap.ToString());
        }

        void OnApplicationFocus(bool focus)
        {
            if (focus)
            {
                // First like: refresh user info only when like checking is on, save social info,
                // then grant the reward if the page is liked or checking is off; the collected
                // flag is saved right after, so it is paid at most once.
                if (m_waitForFocusFirstLike)
                {
                    if (FacebookManager.Instance.CheckFacebookUserLike)
                    {
                        FacebookManager.Instance.RefreshUserInfos();
                    }

                    FacebookManager.Instance.CheckSaveSocialInfo();

                    if (FacebookManager.Instance.UserLikedPage || !FacebookManager.Instance.CheckFacebookUserLike)
                    {
                        if (!Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
                        {
                            var rewardHC = PlayerHelpers.GetSocialFirstLikeReward();
                            var profile = PlayerHelpers.GetManagedPlayerProfile();
                            profile.inventory.CreditHC(rewardHC);

                            Game.currentGameState.socialInfo.firstLikeHcRewardCollected = true;
                            Game.SaveGameState();
                        }
                    }

                    // Cleared before DismissView so a later focus change does not run this branch
                    // again.
                    m_waitForFocusFirstLike = false;

                    DismissView();

                    AppAnalytics.fbLikeWelcomeToFBCommunityPopup(AppAnalytics.FacebookLikeSource.WorldMap.ToString());
                    Audio.Play("ID_AUDIO_FACEBOOK_LIKE_POPUP_CLOSES");

                    // Dispatched after DismissView, which may already have routed to /home, so the
                    // success popup is the last route requested.
                    Router.DispatchTo(new Request("/home/facebookLikeSuccessPopup"), true);
                    Audio.Play("ID_AUDIO_WELCOME_COMMUNITY_POPUP_APPEARS");
                }
                else if (m_waitForFocusNormalLike)
                {
                    FacebookManager.Instance.RefreshUserInfos();

                    m_waitForFocusNormalLike = false;

                    DismissView();
                }
            }
        }

        public void OnButtonClickPlayAudio()
        {
            Audio.Play("ID_FACEBOOK_LIKE_POPUP_BUTTONS");
        }
    }
}
