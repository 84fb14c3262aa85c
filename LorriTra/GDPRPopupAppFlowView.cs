/*
 * Shows one GDPR consent popup, Facebook or Helpshift, chosen from PersistentData.GDPRPopupState
 * each time it is enabled. OnEnable sets texts, analytics callbacks and the login action for that
 * state, hides the bank page when opened from the bank, and keeps the login button disabled until
 * the opt-in toggle is checked. Login records the agreement, saves the game and, once the save
 * ends, closes the popup and runs PersistentData.GDPRNextAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra._Router;

namespace LorriTra
{
	public class GDPRPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[SerializeField]
		private Button m_loginButton;
		[SerializeField]
		private Button m_firstLoginButton;
		[SerializeField]
		private Animator m_animator;
		[SerializeField]
		private Toggle m_OptIn;
		[SerializeField]
		private Animator m_noConnectionPopupAnimator;

		[SerializeField]
		private Text m_titleText;
		[SerializeField]
		private Text m_subtitleText;
		[SerializeField]
		private Text m_textText;
		[SerializeField]
		private Text m_optinText;
		[SerializeField]
		private Text m_closeText;

		[SerializeField]
		private CanvasGroup m_CanvasGroup;

		/// <summary>
		/// Set only when opened from the bank; OnDisable restores the bank canvas and OnCloseClick
		/// re-enables its back button.
		/// </summary>
		CanvasGroup m_bankCanvasGroup;
		BackButtonAndroidInvokeButton m_backButtonScriptFromBank;
		/// <summary>
		/// Either m_loginButton or m_firstLoginButton, picked in OnEnable; the opt-in toggle and
		/// InitializeTexts act on this one.
		/// </summary>
		private Button m_currentLoginButton;

		private int m_currentState;
		private const string m_animatorCheckMarkOnTrigger = "CheckMarkOn";
		private const string m_animatorCheckMarkOffTrigger = "CheckMarkOff";

		/// <summary>
		/// Maps each text slot to its localization key; InitializeTexts looks up all six slots, so
		/// both maps must keep every slot.
		/// </summary>
		private Dictionary<string, string> m_TextsFacebookPopup = new Dictionary<string, string>
		{
			{ "Title", "ID_GDPR_FACEBOOK_TITLE" },
			{ "Subtitle", "ID_GDPR_FACEBOOK_SUBTITLE" },
			{ "Text", "ID_GDPR_FACEBOOK_TEXT" },
			{ "OptInText", "ID_GDPR_FACEBOOK_OPTIN_TEXT" },
			{ "CloseButton", "ID_GDPR_FACEBOOK_CLOSE_BUTTON" },
			{ "LoginButton", "ID_GDPR_FACEBOOK_LOGIN_BUTTON" }
		};

		private Dictionary<string, string> m_TextsHelpshiftPopup = new Dictionary<string, string>
		{
			{ "Title", "ID_GDPR_HELPSHIFT_TITLE" },
			{ "Subtitle", "ID_GDPR_HELPSHIFT_SUBTITLE" },
			{ "Text", "ID_GDPR_HELPSHIFT_TEXT" },
			{ "OptInText", "ID_GDPR_HELPSHIFT_OPTIN_TEXT" },
			{ "CloseButton", "ID_GDPR_HELPSHIFT_CLOSE_BUTTON" },
			{ "LoginButton", "ID_GDPR_HELPSHIFT_CUSTOMER_SUPPORT_BUTTON" }
		};

		private Dictionary<string, string> m_currentTexts;
		private Action<AppAnalytics.ScreenName> m_currentOptinAnalyticsAction;
		private Action<AppAnalytics.ScreenName> m_currentPopupDisplayedAnalyticsAction;
		private Action m_currentOnLoginAction;

		void OnEnable()
		{
			// Must run first: it selects m_currentTexts and the analytics callbacks that
			// InitializeTexts and the last line of this method use.
			InitializePopupState();

			// Puts the no-connection popup in its hidden state at time 0 so it starts hidden on
			// each open.
			m_noConnectionPopupAnimator.Play ("SimplePopUp@Hidden", -1, 0f);

			if (PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank)
			{
				GameObject bankPage = BankManager.Instance.m_BankMainPageObject;
				if (bankPage)
				{
					m_backButtonScriptFromBank = bankPage.GetComponent<BackButtonAndroidInvokeButton>();
					if (m_backButtonScriptFromBank)
						m_backButtonScriptFromBank.enabled = false;
					m_bankCanvasGroup = bankPage.GetComponent<CanvasGroup>();
					if (m_bankCanvasGroup)
					{
						// Hides the bank page and blocks its input while the popup is up;
						// OnDisable sets these back.
						m_bankCanvasGroup.alpha = 0;
						m_bankCanvasGroup.interactable = false;
						m_bankCanvasGroup.blocksRaycasts = false;
					}
				}
			}
			else
			{
				m_backButtonScriptFromBank = null;
				m_bankCanvasGroup = null;
			}

			// Only the Facebook popup has a first-login variant, used until the first login reward
			// is collected; every other case uses the normal login button.
			if (Game.currentGameState != null &&
			    Game.currentGameState.socialInfo != null &&
				m_currentState == GDPRPopupsObject.ID_POPUP_FACEBOOK)
			{
				if (Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
				{
					m_animator.SetTrigger("NormalLogin");
					m_currentLoginButton = m_loginButton;
				}
				else
				{
					m_animator.SetTrigger("FirstLogin");
					m_currentLoginButton = m_firstLoginButton;
				}
			}
			else
			{
				m_animator.SetTrigger("NormalLogin");
				m_currentLoginButton = m_loginButton;
			}

			// Runs after m_currentLoginButton is chosen because the login label is read from that
			// button.
			InitializeTexts();

			// Each opening starts unchecked with the login button disabled, so consent is asked
			// again every time.
			m_OptIn.isOn = false;

			m_currentLoginButton.interactable = false;
			m_CanvasGroup.interactable = true;

			m_currentPopupDisplayedAnalyticsAction(PersistentData.GDPRComeFromScreen);
		}

		void OnDisable()
		{
			if (PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank)
			{
				if (m_bankCanvasGroup)
				{
					m_bankCanvasGroup.alpha = 1;
					m_bankCanvasGroup.interactable = true;
					m_bankCanvasGroup.blocksRaycasts = true;
				}
			}
		}

		public void OnOptInValueChanged(Toggle change)
		{
			Audio.Play("ID_AUDIO_GDPR_CHECKMARK");

			// The login button is usable only while the toggle is on; the opt-in analytics fires
			// on each check, not on uncheck.
			m_currentLoginButton.interactable = change.isOn;

			if (change.isOn)
			{
				m_animator.SetTrigger(m_animatorCheckMarkOnTrigger);
				m_currentOptinAnalyticsAction(PersistentData.GDPRComeFromScreen);
			}
			else
			{
				m_animator.SetTrigger(m_animatorCheckMarkOffTrigger);
			}
		}

		public void OnCloseClick()
		{
			// Opened outside a flow it simply dismisses; inside a flow it routes to the previous
			// history entry, or to /home when history holds fewer than two requests.
			if (!PersistentData.GDPRComeFromFlow)
			{
				DismissView();
			}
			else
			{
				string previousUrl = "/home";

				// Grab the pages history and check if you can dispatch to a wider previous page
				if (Router.instance.history.Count >= 2)
				{
					List<Request> history = Router.instance.history;
					previousUrl = history[history.Count-2].url;
				}

				Request urlRequest = new Request(previousUrl);

				Router.DispatchTo(urlRequest, true);
			}

			if (PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank && m_backButtonScriptFromBank)
			{
				m_backButtonScriptFromBank.enabled = true;
			}
		}

		public void OnLoginClick()
		{
			// Without internet the no-connection popup is shown and nothing is recorded or saved.
			if (!PersistentData.Instance.InternetAvailability)
			{
				m_noConnectionPopupAnimator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
				m_noConnectionPopupAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);

				return;
			}

			// Input is blocked until the save ends; the listener is added before SaveGameState so
			// the end event is caught.
			m_CanvasGroup.interactable = false;

			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnding);

			m_currentOnLoginAction();

			Game.SaveGameState();
		}

		/// <summary>
		/// Removes itself after closing so a later save does not close the popup again.
		/// </summary>
		public void OnSaveEnding(bool a)
		{
			OnCloseClick();
			PersistentData.GDPRNextAction();

			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnding);
		}

		public void OnNoConnectionPopupClick()
		{
			m_noConnectionPopupAnimator.ResetTrigger(m_AnimatorTriggerProperty_Show);
			m_noConnectionPopupAnimator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);

			// Dismiss GDPR Popup
			OnCloseClick();
		}


		/// <summary>
		/// Records consent in the game state; the save started in OnLoginClick persists it.
		/// </summary>
		void FacebookLoginAction()
		{
			if (Game.currentGameState != null &&
			    Game.currentGameState.socialInfo != null)
			{
				Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = true;
			}
		}

		void HelpshiftLoginAction()
		{
			if (Game.currentGameState != null &&
				Game.currentGameState.socialInfo != null)
			{
				Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = true;
			}
		}


		void InitializeTexts()
		{
			m_titleText.text = I18N.GetFormat(m_currentTexts["Title"]);
			m_subtitleText.text = I18N.GetFormat(m_currentTexts["Subtitle"]);
			m_textText.text = I18N.GetFormat(m_currentTexts["Text"]);
			m_optinText.text = I18N.GetFormat(m_currentTexts["OptInText"]);
			m_closeText.text = I18N.GetFormat(m_currentTexts["CloseButton"]);

			Text loginButtonText = m_currentLoginButton.GetComponentInChildren<Text>();
			if (loginButtonText)
			{
				loginButtonText.text = I18N.GetFormat(m_currentTexts["LoginButton"]);
			}
		}

		void InitializePopupState()
		{
			m_currentState = PersistentData.GDPRPopupState;

			if (m_currentState == GDPRPopupsObject.ID_POPUP_FACEBOOK)
			{
				m_currentTexts = m_TextsFacebookPopup;
				m_currentOptinAnalyticsAction = AppAnalytics.fbGDPROptInChecked;
				m_currentPopupDisplayedAnalyticsAction = AppAnalytics.fbGDPRPopupDisplayed;
				m_currentOnLoginAction = FacebookLoginAction;
				m_animator.SetTrigger("Facebook");
			}
			else if (m_currentState == GDPRPopupsObject.ID_POPUP_HELPSHIFT)
			{
				m_currentTexts = m_TextsHelpshiftPopup;
				m_currentOptinAnalyticsAction = AppAnalytics.helpshiftGDPROptInChecked;
				m_currentPopupDisplayedAnalyticsAction = AppAnalytics.helpshiftGDPRPopupDisplayed;
				m_currentOnLoginAction = HelpshiftLoginAction;
				m_animator.SetTrigger("Helpshift");
			}
		}
	}
}
