/*
 * Drives the settings Facebook login entry through an animator with first login, normal login,
 * logout and dismiss triggers, plus a connected bool on the settings flow animator.
 * DoPerformUpdate rebuilds the whole state from the manager, showing the user's picture and name
 * when logged in, and runs on each user info update while the view is active. Update checks the
 * ready state each frame and switches triggers only when it differs from isLogin. Each login
 * button, whatever its screen, goes through the GDPR popup check with its own screen name before
 * sending the login.
 */
namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;
	using LorriTra.UI;
	
	public class SocialFacebookLogin : ValueViewBase<bool>
	{
		[Header("Animator Trigger")]
		[SerializeField]
		private string m_FirstLoginTrigger = "FirstLogin";
		[SerializeField]
		private string m_NormalLoginTrigger = "NormalLogin";
		[SerializeField]
		private string m_LogoutTrigger = "Logout";
		[SerializeField]
		private string m_DismissTrigger = "Dismiss";
		[SerializeField]
		private string m_FacebookConnectedBoolAnimator = "FacebookConnected";
		[SerializeField]
		private Animator m_SocialFacebookLoginAnimator = null;
		[SerializeField]
		private Animator m_SettingsFlowAnimator = null;
		[SerializeField]
		private Image m_UserPicture = null;
		[SerializeField]
		private Text m_UserName = null;
		[SerializeField]
		private Text m_CurrencyReward = null;

		/// <summary>
		/// The login state last applied to the animators. Update and DoPerformUpdate both compare
		/// against it, so the connected bool and the refresh event are sent only on a change.
		/// </summary>
		private bool isLogin = false;
		private bool m_Registered = false;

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
				// Resets the flag so that a later Start on the same object registers the listener
				// again.
				m_Registered = false;
			}
		}

		/// <summary>
		/// Runs every frame, but does work only when isLogin and IsFacebookReady disagree, so the
		/// animators are not retriggered while the state holds.
		/// </summary>
		void Update()
		{
			// Update login status when popup is displayed
			if(isLogin && FacebookManager.Instance != null && !FacebookManager.Instance.IsFacebookReady())		
			{
				if (m_SettingsFlowAnimator != null)
				{
					m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);
					if (m_CurrencyReward != null)
					{
						// The reward label is refreshed here only when the settings flow animator
						// is assigned.
						m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());
					}
				}
				isLogin = false;
				if (m_SocialFacebookLoginAnimator != null)
				{
					// Shows the first login trigger while the first login reward is uncollected,
					// and the normal login trigger after it is collected.
					if (!Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_FirstLoginTrigger);
					}
					else
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);
					}
				}
			}
			else if(!isLogin && FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady())
			{
				if (m_SettingsFlowAnimator != null)
				{
					m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, true);
					// The refresh event is pushed only here and in DoPerformUpdate. Each time it
					// is on a change to logged in, and only when the settings flow animator is
					// assigned.
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
				}
				isLogin = true;
				if (m_SocialFacebookLoginAnimator != null)
				{
					m_SocialFacebookLoginAnimator.SetTrigger(m_LogoutTrigger);
				}
			}
		}

		override public void DoPerformUpdate ()
		{
			FacebookManager.Instance.CheckSaveSocialInfo();
			if (m_CurrencyReward != null)
			{
				m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());
			}
			if (m_SocialFacebookLoginAnimator != null && Game.currentGameState != null)
			{
				// Clears all four triggers so that only the one set below is pending.
				m_SocialFacebookLoginAnimator.ResetTrigger(m_FirstLoginTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_NormalLoginTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_LogoutTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_DismissTrigger);
				if (FacebookManager.Instance.IsFacebookReady())
				{
					if (m_UserPicture != null)
					{
						m_UserPicture.sprite = FacebookManager.Instance.FacebookUserPicture;
					}
					if (m_UserName != null)
					{
						m_UserName.text = FacebookManager.Instance.FacebookName;
					}
					// When logged in but offline, shows the normal login state instead of logout.
					if (PersistentData.Instance.InternetAvailability)
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_LogoutTrigger);
					}
					else
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);
					}
					if (!isLogin && m_SettingsFlowAnimator != null)
					{
						m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, true);
						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
					}
					isLogin = true;
				}
				else
				{
					// Both branches clear the connected bool only if the view was logged in, then
					// mark it logged out. They differ only in which login trigger they set.
					if (!Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_FirstLoginTrigger);
						if (isLogin && m_SettingsFlowAnimator != null)
						{
							m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);
						}
						isLogin = false;
					}
					else
					{
						m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);
						if (isLogin && m_SettingsFlowAnimator != null)
						{
							m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);
						}
						isLogin = false;
					}
				}
			}
		}

		public void OnFacebookLogOutRequested()
		{
			FacebookManager.Instance.DisplayLogoutPopup();
		}

		public void OnFacebookLoginRequestedFromBank()
		{
			// Every login entry point passes 0 and its screen name to the GDPR check, with
			// SendFacebookLogin as the callback. Only the bank entry passes false as the second
			// argument.
			PlayerHelpers.GoToGDPRPopupIfNecessary(0, false, AppAnalytics.ScreenName.Bank, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookLoginRequestedFromTennisClub()
		{
			PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.TennisClub, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookLoginRequestedFromSettingsGameOption()
		{
			PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.Settings_GameOptions, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookLoginRequestedFromSettingsGameSave()
		{
			PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.Settings_GameSave, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookLoginRequestedFromShareImage()
		{
			PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.ShareImage, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
		{
			if(this.IsActive())
			{
				DoPerformUpdate();
			}
		}

		public void LogoutAnimation()
		{
			SetTrigger(m_LogoutTrigger);
		}
		
		public void DismissFacebookLogin()
		{
			SetTrigger(m_DismissTrigger);
		}

		/// <summary>
		/// Resets all four triggers before setting the chosen one, so LogoutAnimation and
		/// DismissFacebookLogin leave exactly one trigger pending. If the animator is unassigned,
		/// both do nothing.
		/// </summary>
		private void SetTrigger(string triggerSelected)
		{
			if (m_SocialFacebookLoginAnimator)
			{
				m_SocialFacebookLoginAnimator.ResetTrigger(m_FirstLoginTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_NormalLoginTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_LogoutTrigger);
				m_SocialFacebookLoginAnimator.ResetTrigger(m_DismissTrigger);
				m_SocialFacebookLoginAnimator.SetTrigger(triggerSelected);
			}
		}
	}
}
