/*
 * Drives the settings entry for liking the Facebook page through three animator triggers: first
 * like, normal like and liked. DoPerformUpdate sets the trigger from the current like state, and
 * it runs again on each user info update while the view is active. Update checks every frame and
 * switches the trigger when the like state changes. The like buttons send the like request and set
 * a pending flag. When the app regains focus, a pending first like credits the hard currency
 * reward once, marks the like popup as never asked again, saves and opens the success popup.
 */
namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;
	using LorriTra.UI;

	public class FacebookLikeSettings : ValueViewBase<bool>
	{
		[Header("Animator Trigger")]
		[SerializeField]
		private string m_FirstLikeTrigger = "FirstLike";
		[SerializeField]
		private string m_NormalLikeTrigger = "NormalLike";
		[SerializeField]
		private string m_Liked = "Liked";
		[SerializeField]
		private Animator m_FacebookLikeSettingsAnimator = null;
		[SerializeField]
		private Text m_CurrencyReward = null;

		/// <summary>
		/// Records whether the liked trigger is currently applied, so Update fires a trigger only
		/// when the state changes and not on every frame.
		/// </summary>
		private bool m_hasLiked = false;
		/// <summary>
		/// Pending flags set by the like buttons and cleared by OnApplicationFocus; each button
		/// sets its own flag and clears the other.
		/// </summary>
		private bool m_waitForFocusFirstLike = false;
		private bool m_waitForFocusNormalLike = false;
		private bool m_Registered = false;

		/// <summary>
		/// m_Registered stops a repeated Start from adding the listener twice, and tells OnDestroy
		/// whether there is a listener to remove.
		/// </summary>
		protected override void Start()
		{
			if (!m_Registered)
			{
				GlobalEvents.AddListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
				m_Registered = true;
			}
		}

		protected override void OnDestroy()
		{
			if (m_Registered)
			{
				GlobalEvents.RemoveListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
			}
		}

		private void Update()
		{
			// Update fb like status when popup is displayed
			if (!m_hasLiked)
			{
				// The page counts as liked when the manager reports it liked, or when like
				// checking is off and the first-like reward was already collected. DoPerformUpdate
				// uses the same test.
				if (FacebookManager.Instance.UserLikedPage || (!FacebookManager.Instance.CheckFacebookUserLike && Game.currentGameState.socialInfo.firstLikeHcRewardCollected)) // user has like the page
				{
					m_hasLiked = true;
					m_FacebookLikeSettingsAnimator.SetTrigger(m_Liked);
				}
			}
			else
			{
				// Reverts only when like checking is on and the page is reported as not liked.
				// With checking off, the liked state stays.
				if (!FacebookManager.Instance.UserLikedPage && FacebookManager.Instance.CheckFacebookUserLike) // user has not already like the page
				{
					if (Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
					{
						m_FacebookLikeSettingsAnimator.SetTrigger(m_NormalLikeTrigger);
					}
					else
					{
						m_FacebookLikeSettingsAnimator.SetTrigger(m_FirstLikeTrigger);
					}
					m_hasLiked = false;
				}
			}
		}

		override public void DoPerformUpdate ()
		{
			FacebookManager.Instance.CheckSaveSocialInfo();
			if (m_FacebookLikeSettingsAnimator != null && Game.currentGameState != null)
			{
				// Clears all three triggers first, so a trigger left pending from an earlier
				// update cannot fire after the new one.
				m_FacebookLikeSettingsAnimator.ResetTrigger(m_FirstLikeTrigger);
				m_FacebookLikeSettingsAnimator.ResetTrigger(m_NormalLikeTrigger);
				m_FacebookLikeSettingsAnimator.ResetTrigger(m_Liked);
				if (FacebookManager.Instance.UserLikedPage || (!FacebookManager.Instance.CheckFacebookUserLike && Game.currentGameState.socialInfo.firstLikeHcRewardCollected)) // user has already like the page
				{
					m_FacebookLikeSettingsAnimator.SetTrigger(m_Liked);
					m_hasLiked = true;
				}
				else
				{
					if (!Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
					{
						m_FacebookLikeSettingsAnimator.SetTrigger(m_FirstLikeTrigger);
						m_hasLiked = false;
						// The reward label is filled only on the first-like path, where the reward
						// has not been collected yet.
						m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LIKE_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward().ToString());
					}
					else
					{
						m_FacebookLikeSettingsAnimator.SetTrigger(m_NormalLikeTrigger);
						m_hasLiked = false;
					}
				}
			}
		}

		public void OnFacebookFirstLikeRequested()
		{
			FacebookManager.Instance.SendFacebookLike();
			// Marks the pending like as a first like; whether a reward is given is decided when
			// the app regains focus.
			m_waitForFocusFirstLike = true;
			m_waitForFocusNormalLike = false;
			AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.Settings.ToString());

			Audio.Play("ID_AUDIO_FACEBOOK_LIKE_BUTTON_LIKE");
		}

		public void OnFacebookNormalLikeRequested()
		{
			FacebookManager.Instance.SendFacebookLike();
			m_waitForFocusNormalLike = true;
			m_waitForFocusFirstLike = false;
			AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.Settings.ToString());

			Audio.Play("ID_AUDIO_FACEBOOK_LIKE_BUTTON_LIKE");
		}

		public void OnFacebookPageOpen()
		{
			FacebookManager.Instance.SendFacebookOpenPage();
		}

		void OnApplicationFocus(bool focus)
		{
			if (focus)
			{
				if (Game.currentGameState == null)
					return;

				// Waiting for front end like result
				if (m_waitForFocusFirstLike)
				{
					// User info is refreshed only when like checking is on.
					if (FacebookManager.Instance.CheckFacebookUserLike)
					{
						FacebookManager.Instance.RefreshUserInfos();
					}
					// Update information about fb login
					FacebookManager.Instance.CheckSaveSocialInfo();

					// With like checking off, any return from the like flow counts as a like, so
					// the reward is granted without confirmation.
					if (FacebookManager.Instance.UserLikedPage ||
					    !FacebookManager.Instance.CheckFacebookUserLike) // user liked or not association checking
					{
						// The collected flag makes the reward one-time. If focus returns with a
						// pending first like after the reward was collected, nothing is credited.
						if (!Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
						{
							int reward = PlayerHelpers.GetSocialFirstLikeReward();
							
							// Give first prize
							PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(reward);
							Game.currentGameState.socialInfo.firstLikeHcRewardCollected = true;
							// The popup status may not exist yet in the saved state, so it is
							// created before neverAskAgain is set.
							if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
							{
								Game.currentGameState.socialInfo.facebookLikePopupStatus = new DataModel.GameState.FacebookLikePopupStatus();
							}
							Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
							Game.SaveGameState();
							
							AppAnalytics.fbLikeWelcomeToFBCommunityPopup(AppAnalytics.FacebookLikeSource.Settings.ToString());
							Router.DispatchTo(new _Router.Request("/home/facebookLikeSuccessPopup"), true);
							Audio.Play("ID_AUDIO_WELCOME_COMMUNITY_POPUP_APPEARS");
						}
					}
					m_waitForFocusFirstLike = false;
				}
				else if (m_waitForFocusNormalLike)
				{
					// Set never ask again
					if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
					{
						Game.currentGameState.socialInfo.facebookLikePopupStatus = new DataModel.GameState.FacebookLikePopupStatus();
					}
					Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
					FacebookManager.Instance.RefreshUserInfos();
					m_waitForFocusNormalLike = false;
				}
			}
		}

		public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
		{
			// Updates only while the view is active; events received while it is inactive are
			// ignored.
			if(this.IsActive())
			{
				DoPerformUpdate();
			}
		}

	}

}
