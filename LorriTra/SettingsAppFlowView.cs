/*
 * Runs a settings screen with three tabs (game options, game save, customer support), switched by
 * animator show and dismiss triggers. Initialize picks the starting tab from pending in-game
 * notifications and clears the per-opening init flags. Each Display method runs its tab's setup,
 * dismisses the current tab and fires the new tab's show trigger. Toggle handlers write into
 * Game.currentGameState.settings and raise m_SettingsChanged, so OnDismiss saves the game once.
 * Update polls the persistent asset download started behind a black filter, and a content code
 * typed by the player is sent to a server whose reply becomes
 * PersistentData.Instance.codeContentData before the code popup is routed to.
 */
using Facebook.MiniJSON;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Implements ISimplePrefabAppFlowView on top of BaseAnimatorAppFlowView, and uses the
	/// inherited animator and owner for all tab transitions and audio callbacks.
	/// </summary>
	public class SettingsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		/// <summary>
		/// Set by Start after the refresh listener is added, so the listener is added only once and
		/// OnDestroy removes it only when it was added.
		/// </summary>
		private bool m_Registered;

		/// <summary>
		/// Tab now on screen. It is None after Initialize, DismissCurrentTab or DismissAndResetTab,
		/// and the Display methods read None to decide m_OpenedFromWorldMap.
		/// </summary>
		private SettingsTab m_CurrentTab;

		/// <summary>
		/// Tab to open in Initialize when no settings notification is pending. It keeps the last
		/// displayed tab between openings, and DismissAndResetTab sets it back to GameOptions.
		/// </summary>
		private SettingsTab m_TargetTab;

		/// <summary>
		/// Per-opening guards for the run-once part of each tab's setup. Initialize clears all
		/// three, so that part runs again on every opening.
		/// </summary>
		private bool m_GameOptionsInitialized;

		private bool m_GameSaveInitialized;

		private bool m_CustomerSupportInitialized;

		/// <summary>
		/// Makes contentCodeStarted analytics fire once per InitCodePart, on the first non-empty
		/// input.
		/// </summary>
		private bool m_EnteredCode;

		/// <summary>
		/// Blocks further code requests after the first click. Only InitCodePart clears it.
		/// </summary>
		private bool m_CodeButtonClicked;

		/// <summary>
		/// While true, Update polls the live-ops download state each frame until success or
		/// failure.
		/// </summary>
		private bool m_IsDownloadingPersistentAssets;

		/// <summary>
		/// True when the tab was shown straight after None, that is, as the first tab of an
		/// opening. False when reached by switching tabs.
		/// </summary>
		private bool m_OpenedFromWorldMap;

		[Header("Game Options")]
		[SerializeField]
		private AnimatorBoolView m_SfxButton;

		/// <summary>
		/// Cached from m_SfxButton by GetComponent the first time InitializeGameOptions finds it
		/// null.
		/// </summary>
		private LateUpdateAnimatorTrigger m_SfxTrigger;

		private Toggle m_SfxToggle;

		[SerializeField]
		private AnimatorBoolView m_MusicButton;

		private LateUpdateAnimatorTrigger m_MusicTrigger;

		private Toggle m_MusicToggle;

		[SerializeField]
		private AnimatorBoolView m_NotifButton;

		[SerializeField]
		private AnimatorBoolView m_SpeedUnitButton;

		[SerializeField]
		private Text m_SpeedUnitChosen;

		[SerializeField]
		private LanguageDisplayView m_CurrentLanguage;

		[SerializeField]
		private UILimitedListNoData m_SpeedChoiceLayout;

		[SerializeField]
		private CanvasGroup m_SpeedChoiceCanvasGroup;

		[SerializeField]
		private Text m_DetailedSpeedText;

		[SerializeField]
		private GameObject m_TopSeedLogo;

		[SerializeField]
		private GooglePlayLoginView m_GoogleLoginLeaderBoard;

		[SerializeField]
		private MailingListBlock m_MailingListBlock;

		/// <summary>
		/// Last input accepted by OnValueCodeChange (shorter than m_TextFieldOverFlowLimitation).
		/// It is the code sent to the server and copied into every reward_code entry.
		/// </summary>
		private string m_CodeCurrentlyInputed = string.Empty;

		/// <summary>
		/// Tag used with FindGameObjectsWithTag in ToggleSounds to find the AudioSources to mute.
		/// </summary>
		[SerializeField]
		private string m_SFXTag = "SFX";

		/// <summary>
		/// Tag used with FindGameObjectsWithTag in ToggleMusic to find the AudioSources to mute.
		/// </summary>
		[SerializeField]
		private string m_MUSICTag = "MUSIC";

		[Header("Game Save")]
		[SerializeField]
		private GameObject m_CloudSettings;

		[SerializeField]
		private Animator m_FacebookCloudAutoSaveController;

		[SerializeField]
		private GameObject m_FacebookCloudNotification;

		[SerializeField]
		private Text m_FacebookAutoSaveText;

		[SerializeField]
		private Image m_FacebookAutoSaveCheckMark;

		[SerializeField]
		private GameObject m_PersistentAssetsDownloadButtonHolder;

		[SerializeField]
		private GameObject m_PersistentAssetsDownloadUpToDateHolder;

		[SerializeField]
		private GameObject m_PersistentAssetsDownloadUnavailableHolder;

		[SerializeField]
		private Animator m_AnimatorButtonUseCode;

		[SerializeField]
		private InputField m_InputField;

		[SerializeField]
		private Text m_CodeContentText;

		/// <summary>
		/// Colour of the code text when its length is inside the configured min and max.
		/// </summary>
		[SerializeField]
		private Color m_CodeContentValidTextColor;

		/// <summary>
		/// Colour of the code text when its length is outside the configured range, including an
		/// empty input.
		/// </summary>
		[SerializeField]
		private Color m_CodeContentInvalidTextColor;

		[SerializeField]
		private Text m_ButtonSendSave;

		[SerializeField]
		private Text m_ButtonSendSaveSent;

		[SerializeField]
		private RouteButton m_RouteButtonSendSaveSent;

		[SerializeField]
		private GameObject m_PastilleRetreiveSave;

		[SerializeField]
		private GameObject m_DataPrivacyBlock;

		[Header("Customer Support")]
		[SerializeField]
		private int m_TextFieldOverFlowLimitation = 25;

		/// <summary>
		/// Raised by any handler that changes saved state. Initialize clears it, and OnDismiss
		/// saves the game only when it is set.
		/// </summary>
		public bool m_SettingsChanged;

		[Header("Tabs")]
		[SerializeField]
		private string m_ShowGameOptionsTrigger = "ShowGameOptions";

		[SerializeField]
		private string m_DismissGameOptionsTrigger = "DismissGameOptions";

		[SerializeField]
		private string m_ShowGameSaveTrigger = "ShowGameSave";

		[SerializeField]
		private string m_DismissGameSaveTrigger = "DismissGameSave";

		[SerializeField]
		private string m_ShowCustomerSupportTrigger = "ShowCustomerSupport";

		[SerializeField]
		private string m_DismissCustomerSupportTrigger = "DismissCustomerSupport";

		/// <summary>
		/// Owner cast with as, so it is null when the owner is not a SettingsAppFlow. ToggleSounds
		/// and ToggleMusic call through it.
		/// </summary>
		internal SettingsAppFlow towner
		{
			get
			{
				return this.owner as SettingsAppFlow;
			}
		}

		public bool openedFromWorldMap
		{
			get
			{
				return this.m_OpenedFromWorldMap;
			}
		}

		/// <summary>
		/// Subscribes OnRefreshFacebookSettings to the global Facebook refresh event, so outside
		/// code can make the cloud save block redraw.
		/// </summary>
		private void Start()
		{
			if (!this.m_Registered)
			{
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, new UnityEngine.Events.UnityAction<bool>(this.OnRefreshFacebookSettings));
				this.m_Registered = true;
			}
		}

		private void OnDestroy()
		{
			if (this.m_Registered)
			{
				// A new delegate removes the listener because delegates with the same target and
				// method compare equal.
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, new UnityEngine.Events.UnityAction<bool>(this.OnRefreshFacebookSettings));
			}
		}

		/// <summary>
		/// Download progress is polled rather than called back. Any state other than success or
		/// failure leaves the flag set, so polling goes on.
		/// </summary>
		private void Update()
		{
			if (this.m_IsDownloadingPersistentAssets)
			{
				LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState currentState = LiveOpsIngameEventsManager.Instance.currentState;
				switch (currentState)
				{
				case LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.AllDownloadsCompletedSuccess:
					this.EndDownloadPersistentAssets(true);
					break;
				case LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.DownloadFailed:
					this.EndDownloadPersistentAssets(false);
					break;
				}
			}
		}

		/// <summary>
		/// Prepares the view on each opening. It resets flags and tab, refreshes internet and
		/// Facebook state, makes sure player settings exist, then shows a tab.
		/// </summary>
		public void Initialize()
		{
			this.m_SettingsChanged = false;
			this.m_CurrentTab = SettingsTab.None;
			this.m_GameOptionsInitialized = false;
			this.m_GameSaveInitialized = false;
			this.m_CustomerSupportInitialized = false;
			// Refreshed first so that RefreshDownloadPersistentAssets, reached through
			// DisplayGameSave, reads a current InternetAvailability.
			PersistentData.Instance.UpdateInternetAvaibility();
			this.animator.SetBool("FacebookConnected", FacebookManager.Instance.IsFacebookReady());
			// Starts the Facebook cloud settings coroutine. It runs across later frames, not
			// inside this call.
			this.OnRefreshFacebookSettings(true);
			// Must come before a Display call, because InitializeGameOptions reads
			// Game.currentGameState.settings directly.
			PlayerPreferences.SetPlayerSettingsIfNull();
			// The flag is set to true here, so the animator gets IsAndroidPlatform true and the
			// logo below is deactivated.
			bool isAndroidPlatform = true;
			this.animator.SetBool("IsAndroidPlatform", isAndroidPlatform);
			if (this.m_TopSeedLogo != null)
			{
				this.m_TopSeedLogo.SetActive(!isAndroidPlatform);
			}
			// Pending notifications win over the remembered tab, in priority order game options,
			// game save, customer support. When none is pending m_TargetTab keeps its value, and
			// on a first opening it is None, which falls to the default branch.
			if (InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_OPTIONS) > 0)
			{
				this.m_TargetTab = SettingsTab.GameOptions;
			}
			else if (InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE) > 0)
			{
				this.m_TargetTab = SettingsTab.GameSave;
			}
			else if (InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.NOTIFICATION_SETTINGS_CUSTOMER_SUPPORT) > 0)
			{
				this.m_TargetTab = SettingsTab.CustomerSupport;
			}
			// m_CurrentTab was just set to None, so whichever Display method runs passes its
			// not-already-shown check.
			switch (this.m_TargetTab)
			{
			case SettingsTab.GameOptions:
				this.DisplayGameOptions();
				break;
			case SettingsTab.GameSave:
				this.DisplayGameSave();
				break;
			case SettingsTab.CustomerSupport:
				this.DisplayCustomerSupport();
				break;
			default:
				this.DisplayGameOptions();
				break;
			}
		}

		/// <summary>
		/// The music, sound and speed-unit blocks run on every call, so those controls match the
		/// stored settings each time the tab opens. The part after the m_GameOptionsInitialized
		/// check runs once per opening.
		/// </summary>
		private void InitializeGameOptions()
		{
			if (this.m_MusicButton != null)
			{
				this.m_MusicButton.value = Game.currentGameState.settings.playerWantMusic;
				// Toggle and trigger components are looked up once and cached in fields for later
				// calls.
				if (this.m_MusicToggle == null)
				{
					this.m_MusicToggle = this.m_MusicButton.GetComponent<Toggle>();
				}
				if (this.m_MusicToggle != null)
				{
					this.m_MusicToggle.isOn = Game.currentGameState.settings.playerWantMusic;
				}
				if (this.m_MusicTrigger == null)
				{
					this.m_MusicTrigger = this.m_MusicButton.GetComponent<LateUpdateAnimatorTrigger>();
				}
				if (this.m_MusicTrigger != null)
				{
					// Fires the Initialized trigger on the button's LateUpdateAnimatorTrigger so
					// it takes the state just assigned.
					this.m_MusicTrigger.SetTrigger("Initialized");
				}
			}
			else
			{
				Debug.LogError("Link with button missing");
			}
			if (this.m_SfxButton != null)
			{
				this.m_SfxButton.value = Game.currentGameState.settings.playerWantSound;
				if (this.m_SfxToggle == null)
				{
					this.m_SfxToggle = this.m_SfxButton.GetComponent<Toggle>();
				}
				if (this.m_SfxToggle != null)
				{
					this.m_SfxToggle.isOn = Game.currentGameState.settings.playerWantSound;
				}
				if (this.m_SfxTrigger == null)
				{
					this.m_SfxTrigger = this.m_SfxButton.GetComponent<LateUpdateAnimatorTrigger>();
				}
				if (this.m_SfxTrigger != null)
				{
					this.m_SfxTrigger.SetTrigger("Initialized");
				}
			}
			else
			{
				Debug.LogError("Link with button missing");
			}
			if (this.m_SpeedUnitButton != null)
			{
				this.m_SpeedUnitButton.value = Game.currentGameState.settings.playerWantMPH;
				this.m_SpeedUnitButton.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("Initialized");
				// Label text follows the stored unit, the same two keys that ToggleMPH uses.
				if (Game.currentGameState.settings.playerWantMPH)
				{
					this.m_SpeedUnitChosen.text = I18N.GetFormat("ID_CHOSE_CHOSEN_MPH");
				}
				else
				{
					this.m_SpeedUnitChosen.text = I18N.GetFormat("ID_CHOSE_CHOSEN_KPH");
				}
				// The Toggle is written only when it differs from the view value.
				if (this.m_SpeedUnitButton.value != this.m_SpeedUnitButton.GetComponent<Toggle>().isOn)
				{
					this.m_SpeedUnitButton.GetComponent<Toggle>().isOn = this.m_SpeedUnitButton.value;
				}
			}
			else
			{
				Debug.LogError("Link with button missing");
			}
			if (this.m_GameOptionsInitialized)
			{
				return;
			}
			if (this.m_CurrentLanguage != null)
			{
				// Language flag and name come from I18N's current language object. A null object
				// only logs an error.
				TranslateSystemObject currentLanguageObject = I18N.GetCurrentLanguageObject();
				if (currentLanguageObject != null)
				{
					this.m_CurrentLanguage.SetFlagAndTraducedName(currentLanguageObject.Translation, currentLanguageObject.IDFlag);
				}
				else
				{
					Debug.LogError("Could not load the current language for settings initialization");
				}
			}
			if (this.m_NotifButton != null)
			{
				this.m_NotifButton.value = Game.currentGameState.settings.playerWantNotification;
			}
			else
			{
				Debug.LogError("Link with button missing");
			}
			if (this.m_SpeedChoiceLayout != null)
			{
				MatchSpeedChoiceContainer speedChoiceContainer = this.m_SpeedChoiceLayout.GetComponentInChildren<MatchSpeedChoiceContainer>();
				if (speedChoiceContainer != null)
				{
					speedChoiceContainer.Initialize(true, this.m_DetailedSpeedText, AppAnalytics.MatchSpeedSource.Settings.ToString());
					if (this.m_SpeedChoiceCanvasGroup != null)
					{
						// Speed choice is dimmed to half alpha and made non-interactive unless
						// configuration, game state and settings all exist and the
						// ID_MATCH_SPEED_POSSIBLE section is unlocked.
						if (!GameConfiguration.isAvailable || GameConfiguration.matchSimulationSpeedChoiceObject == null || GameConfiguration.sectionUnlockPlaythrough == null || !Game.isAvailable || Game.currentGameState == null || Game.currentGameState.settings == null || !GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"))
						{
							this.m_SpeedChoiceCanvasGroup.interactable = false;
							this.m_SpeedChoiceCanvasGroup.alpha = 0.5f;
						}
						else
						{
							this.m_SpeedChoiceCanvasGroup.interactable = true;
							this.m_SpeedChoiceCanvasGroup.alpha = 1f;
						}
					}
				}
			}
			if (this.m_MailingListBlock != null)
			{
				// Stays null when no mailing list configuration object exists, and the block's
				// Initialize is then given null.
				SettingsBlocksMailingList configuration = null;
				if (GameConfiguration.SettingsBlocksMailingListObject != null)
				{
					configuration = GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration();
				}
				this.m_MailingListBlock.Initialize(configuration);
			}
			this.m_GameOptionsInitialized = true;
		}

		/// <summary>
		/// Facebook and download states are refreshed on every call, while the cloud settings
		/// object is activated only once per opening.
		/// </summary>
		private void InitializeGameSave()
		{
			this.OnRefreshFacebookSettings(true);
			this.RefreshDownloadPersistentAssets();
			if (this.m_GameSaveInitialized)
			{
				return;
			}
			if (this.m_CloudSettings != null)
			{
				this.m_CloudSettings.SetActive(true);
			}
			this.m_GameSaveInitialized = true;
		}

		/// <summary>
		/// Code-area eligibility is computed once and stored in PersistentData, so later openings
		/// reuse it. When the configuration is missing, the initialized flag is not set and the
		/// check runs again next time.
		/// </summary>
		private void InitializeCustomerSupport()
		{
			if (!PersistentData.Instance.codeContentAreaInitialized)
			{
				if (GameConfiguration.codeContentObject == null || GameConfiguration.codeContentObject.codeContentDisplayObject == null)
				{
					Debug.LogError("SettingsAppFlowView: Could not initialize Code Area, configuration is missing");
					PersistentData.Instance.isCodeAreaActive = false;
				}
				else
				{
					// segmentId is split on ';', so "A;B" gives ["A","B"]. Only definitions[0] is
					// checked: the area is active when it is shown on Android and its
					// segmentationName equals one of the pieces. A null or empty segmentId turns
					// the area off.
					if (Game.currentGameState.segmentationData != null && Game.currentGameState.segmentationData.segmentId != null && Game.currentGameState.segmentationData.segmentId != string.Empty)
					{
						List<string> segmentIds = new List<string>(Game.currentGameState.segmentationData.segmentId.Split(new char[]
						{
							';'
						}));
						if (GameConfiguration.codeContentObject.codeContentDisplayObject.definitions[0].isDisplayedAndroid && segmentIds.Exists((string x) => GameConfiguration.codeContentObject.codeContentDisplayObject.definitions[0].segmentationName == x))
						{
							PersistentData.Instance.isCodeAreaActive = true;
						}
						else
						{
							PersistentData.Instance.isCodeAreaActive = false;
						}
					}
					else
					{
						PersistentData.Instance.isCodeAreaActive = false;
					}
					PersistentData.Instance.codeContentAreaInitialized = true;
				}
			}
			// Debug builds can force the code area to show through ShouldForceDisplayCode even
			// when segmentation turned it off.
			if (PersistentData.Instance.isCodeAreaActive || (PersistentData.Instance.ShouldForceDisplayCode && Debug.isDebugBuild))
			{
				this.animator.SetBool("CodeContentDisplayed", true);
				// Clears any earlier input and click state each time the tab opens with the code
				// area shown.
				this.InitCodePart();
			}
			else
			{
				this.animator.SetBool("CodeContentDisplayed", false);
			}
			// Send and retrieve save buttons are rebuilt on every opening of the tab, since their
			// state depends on session flags.
			this.InitButtonsSendGetSave();
			// Eligible players with no file yet trigger a URL fetch. TryAgainGetURL then rebuilds
			// the buttons only if a file has become available.
			if (GetSaveFromDorrobex.Instance.CanPlayerSeeSettingsToGetSaveSegmentation && !GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
			{
				GetSaveFromDorrobex.Instance.GetURLForSettingsThenCall(new Action(this.TryAgainGetURL));
			}
			// Privacy block visibility follows configuration and is forced hidden when there is no
			// configuration. SetActive is called only when the state actually changes.
			if (this.m_DataPrivacyBlock != null)
			{
				if (GameConfiguration.SettingsBlocksObject != null)
				{
					bool ifShouldBeDisplayed = GameConfiguration.SettingsBlocksObject.GetIfShouldBeDisplayed("ID_DATA_PRIVACY_POLICY");
					if (this.m_DataPrivacyBlock.activeSelf != ifShouldBeDisplayed)
					{
						this.m_DataPrivacyBlock.SetActive(ifShouldBeDisplayed);
					}
				}
				else if (this.m_DataPrivacyBlock.activeSelf)
				{
					this.m_DataPrivacyBlock.SetActive(false);
				}
			}
			// Nothing runs once after this check, so the flag is simply set.
			if (this.m_CustomerSupportInitialized)
			{
				return;
			}
			this.m_CustomerSupportInitialized = true;
		}

		/// <summary>
		/// Works only when the mailing list configuration exists. The first visit marks
		/// hasSeenDataPrivacy and raises m_SettingsChanged so OnDismiss saves it.
		/// </summary>
		public void OnClickDataPrivacy()
		{
			if (GameConfiguration.SettingsBlocksMailingListObject != null)
			{
				if (Game.currentGameState != null && !Game.currentGameState.hasSeenDataPrivacy)
				{
					Game.currentGameState.hasSeenDataPrivacy = true;
					this.m_SettingsChanged = true;
				}
				SettingsBlocksMailingList configuration = GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration();
				if (configuration != null)
				{
					AppAnalytics.gDPRDataPrivacyPolicyURL("Settings");
					// The privacy URL is a localisation key. An empty result opens nothing.
					string format = I18N.GetFormat(configuration.URLPrivacy);
					if (format != string.Empty)
					{
						Application.OpenURL(format);
					}
				}
			}
		}

		/// <summary>
		/// Does nothing if game options is already showing. m_OpenedFromWorldMap is read before
		/// DismissCurrentTab because dismissing resets m_CurrentTab to None, which would make the
		/// flag true every time.
		/// </summary>
		public void DisplayGameOptions()
		{
			if (this.m_CurrentTab != SettingsTab.GameOptions)
			{
				if (this.m_CurrentTab == SettingsTab.None)
				{
					this.m_OpenedFromWorldMap = true;
				}
				else
				{
					this.m_OpenedFromWorldMap = false;
				}
				// Setup runs before the dismiss and show triggers, so controls hold the stored
				// values when the tab animates in.
				this.InitializeGameOptions();
				this.DismissCurrentTab();
				this.animator.SetTrigger(this.m_ShowGameOptionsTrigger);
				this.m_CurrentTab = SettingsTab.GameOptions;
				this.m_TargetTab = SettingsTab.GameOptions;
				// The tab is also recorded in PersistentData, where it can be read outside this
				// view.
				PersistentData.Instance.currentSettingsTab = SettingsTab.GameOptions;
				// Opening the tab clears its notification, so the next Initialize no longer picks
				// it by priority.
				InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_OPTIONS, true);
			}
		}

		/// <summary>
		/// Same sequence as DisplayGameOptions, for the save tab.
		/// </summary>
		public void DisplayGameSave()
		{
			if (this.m_CurrentTab != SettingsTab.GameSave)
			{
				if (this.m_CurrentTab == SettingsTab.None)
				{
					this.m_OpenedFromWorldMap = true;
				}
				else
				{
					this.m_OpenedFromWorldMap = false;
				}
				this.InitializeGameSave();
				this.DismissCurrentTab();
				this.animator.SetTrigger(this.m_ShowGameSaveTrigger);
				// Starts another Facebook refresh coroutine after the show trigger, on top of the
				// one InitializeGameSave started.
				this.OnRefreshFacebookSettings(true);
				this.m_CurrentTab = SettingsTab.GameSave;
				this.m_TargetTab = SettingsTab.GameSave;
				PersistentData.Instance.currentSettingsTab = SettingsTab.GameSave;
				InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_GAME_SAVE, true);
			}
		}

		/// <summary>
		/// Same sequence as DisplayGameOptions, for the support tab.
		/// </summary>
		public void DisplayCustomerSupport()
		{
			if (this.m_CurrentTab != SettingsTab.CustomerSupport)
			{
				if (this.m_CurrentTab == SettingsTab.None)
				{
					this.m_OpenedFromWorldMap = true;
				}
				else
				{
					this.m_OpenedFromWorldMap = false;
				}
				this.InitializeCustomerSupport();
				this.DismissCurrentTab();
				this.animator.SetTrigger(this.m_ShowCustomerSupportTrigger);
				this.m_CurrentTab = SettingsTab.CustomerSupport;
				this.m_TargetTab = SettingsTab.CustomerSupport;
				PersistentData.Instance.currentSettingsTab = SettingsTab.CustomerSupport;
				InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.NOTIFICATION_SETTINGS_CUSTOMER_SUPPORT, true);
				// The first visit to this tab marks the privacy settings as seen and clears their
				// notification.
				if (Game.currentGameState != null && !Game.currentGameState.hasSeenDataPrivacySettings)
				{
					Game.currentGameState.hasSeenDataPrivacySettings = true;
					InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.NOTIFICATION_DATA_PRIVACY_POLICY_SETTINGS, true);
				}
			}
		}

		/// <summary>
		/// Fires the dismiss trigger for the current tab, none when it is None, and leaves
		/// m_CurrentTab at None in every case.
		/// </summary>
		public void DismissCurrentTab()
		{
			switch (this.m_CurrentTab)
			{
			case SettingsTab.GameOptions:
				this.animator.SetTrigger(this.m_DismissGameOptionsTrigger);
				break;
			case SettingsTab.GameSave:
				this.animator.SetTrigger(this.m_DismissGameSaveTrigger);
				break;
			case SettingsTab.CustomerSupport:
				this.animator.SetTrigger(this.m_DismissCustomerSupportTrigger);
				break;
			}
			this.m_CurrentTab = SettingsTab.None;
		}

		/// <summary>
		/// Resets so the next opening starts on game options unless a notification says otherwise.
		/// It clears the tab stored in PersistentData, dismisses the view and routes to /home.
		/// </summary>
		public void DismissAndResetTab()
		{
			this.m_TargetTab = SettingsTab.GameOptions;
			this.m_CurrentTab = SettingsTab.None;
			PersistentData.Instance.currentSettingsTab = SettingsTab.None;
			this.Dismiss();
			Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
		}

		/// <summary>
		/// Hides the base Dismiss with new and only forwards to it. A call through a base-typed
		/// reference goes straight to the base method.
		/// </summary>
		public new void Dismiss()
		{
			base.Dismiss();
		}

		/// <summary>
		/// Saves the game once on dismissal when any handler raised m_SettingsChanged, rather than
		/// saving on each toggle.
		/// </summary>
		public void OnDismiss()
		{
			if (this.m_SettingsChanged)
			{
				Game.SaveGameState();
			}
		}

		/// <summary>
		/// The bool is unused. It is there so the method fits the UnityAction&lt;bool&gt; used by
		/// the global event.
		/// </summary>
		public void OnRefreshFacebookSettings(bool dummy)
		{
			base.StartCoroutine(this.InitializeFacebookCloudSettings());
		}

		/// <summary>
		/// Picks one of four button states in priority order: save can be retrieved, sending not
		/// allowed, not yet sent this session, already sent. The last two set the send or sent
		/// label before their trigger.
		/// </summary>
		public void InitButtonsSendGetSave()
		{
			SendSaveToDorrobex.Instance.InitSegmentation();
			if (GetSaveFromDorrobex.Instance.CanPlayerSeeSettingsToGetSaveSegmentation && GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
			{
				// The world map notification is switched off because the retrieve option is shown
				// here. The badge follows the settings notification flag and is toggled only when
				// it differs.
				GetSaveFromDorrobex.Instance.WorldMapNotificationShouldAppear = false;
				base.GetComponent<Animator>().SetTrigger("CanRetreiveSave");
				bool settingsNotificationShouldAppear = GetSaveFromDorrobex.Instance.SettingsNotificationShouldAppear;
				if (this.m_PastilleRetreiveSave.activeSelf != settingsNotificationShouldAppear)
				{
					this.m_PastilleRetreiveSave.SetActive(settingsNotificationShouldAppear);
				}
			}
			else if (!SendSaveToDorrobex.Instance.CanPlayerSeeButtonOnSettingsToSendSave)
			{
				base.GetComponent<Animator>().SetTrigger("CantSendSave");
				// When sending is not allowed the session sent flag is cleared, and the route
				// button is set to post helpshift as true.
				PersistentData.Instance.PlayerHasSentSaveThisSession = false;
				this.m_ButtonSendSaveSent.text = I18N.Format("ID_SEND_SAVE_BUTTON_SETTINGS_OPEN_POPUP_CONTACT", new object[0]);
				this.m_RouteButtonSendSaveSent.postKey1 = "helpshift";
				this.m_RouteButtonSendSaveSent.postValue1 = true;
			}
			else if (!PersistentData.Instance.PlayerHasSentSaveThisSession)
			{
				this.m_ButtonSendSave.text = I18N.Format("ID_SETTINGS_SEND_SAVE_BUTTON_SEND", new object[0]);
				base.GetComponent<Animator>().SetTrigger("CanSendSave");
			}
			else
			{
				this.m_ButtonSendSaveSent.text = I18N.Format("ID_SETTINGS_SEND_SAVE_BUTTON_SENT", new object[0]);
				base.GetComponent<Animator>().SetTrigger("CanSendSaveChecked");
				// After a send this session the route button posts helpshift as false.
				this.m_RouteButtonSendSaveSent.postKey1 = "helpshift";
				this.m_RouteButtonSendSaveSent.postValue1 = false;
			}
		}

		/// <summary>
		/// Callback from GetURLForSettingsThenCall. It rebuilds the buttons only when a file to
		/// download now exists.
		/// </summary>
		public void TryAgainGetURL()
		{
			if (GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
			{
				this.InitButtonsSendGetSave();
			}
		}

		/// <summary>
		/// Writes the unit only when it changes, then updates the label and reports MPH or KPH to
		/// analytics.
		/// </summary>
		public void ToggleMPH(bool value)
		{
			PlayerPreferences.SetPlayerSettingsIfNull();
			if (Game.currentGameState.settings.playerWantMPH != value)
			{
				Game.currentGameState.settings.playerWantMPH = value;
				this.m_SettingsChanged = true;
				if (Game.currentGameState.settings.playerWantMPH)
				{
					this.m_SpeedUnitChosen.text = I18N.GetFormat("ID_CHOSE_CHOSEN_MPH");
					AppAnalytics.UnitSpeedUpdated("MPH");
				}
				else
				{
					this.m_SpeedUnitChosen.text = I18N.GetFormat("ID_CHOSE_CHOSEN_KPH");
					AppAnalytics.UnitSpeedUpdated("KPH");
				}
			}
		}

		/// <summary>
		/// Mutes or unmutes the AudioSource on every object tagged with m_SFXTag, and stores the
		/// choice only when it changed. The owner is told the inverted value (a mute flag) on every
		/// call, even without a change.
		/// </summary>
		public void ToggleSounds(bool value)
		{
			PlayerPreferences.SetPlayerSettingsIfNull();
			if (Game.currentGameState.settings.playerWantSound != value)
			{
				GameObject[] sfxObjects = GameObject.FindGameObjectsWithTag(this.m_SFXTag);
				for (int i = 0; i < sfxObjects.Length; i++)
				{
					AudioSource audioSource = sfxObjects[i].GetComponent<AudioSource>();
					if (audioSource)
					{
						audioSource.mute = !value;
					}
				}
				Game.currentGameState.settings.playerWantSound = value;
				this.m_SettingsChanged = true;
			}
			this.towner.ToggleSounds(!value);
		}

		/// <summary>
		/// Same pattern as ToggleSounds, for objects tagged with m_MUSICTag and the playerWantMusic
		/// setting.
		/// </summary>
		public void ToggleMusic(bool value)
		{
			PlayerPreferences.SetPlayerSettingsIfNull();
			if (Game.currentGameState.settings.playerWantMusic != value)
			{
				GameObject[] musicObjects = GameObject.FindGameObjectsWithTag(this.m_MUSICTag);
				for (int i = 0; i < musicObjects.Length; i++)
				{
					AudioSource audioSource = musicObjects[i].GetComponent<AudioSource>();
					if (audioSource)
					{
						audioSource.mute = !value;
					}
				}
				Game.currentGameState.settings.playerWantMusic = value;
				this.m_SettingsChanged = true;
			}
			this.towner.ToggleMusic(!value);
		}

		/// <summary>
		/// Turning notifications off cancels all scheduled push notifications. Turning them on only
		/// stores the choice.
		/// </summary>
		public void ToggleNotif(bool value)
		{
			PlayerPreferences.SetPlayerSettingsIfNull();
			if (Game.currentGameState.settings.playerWantNotification != value)
			{
				Game.currentGameState.settings.playerWantNotification = value;
				this.m_SettingsChanged = true;
				if (!Game.currentGameState.settings.playerWantNotification)
				{
					PushNotificationManager.Instance.CancelAllScheduledNotifications(true);
				}
			}
		}

		/// <summary>
		/// Logs, reports the popup to analytics, then asks the Google cloud manager for a manual
		/// save.
		/// </summary>
		public void SaveToCloud()
		{
			LogManager.DebugLog("SettingsAppFlowView> SaveToCloud", "Default", true);
			AppAnalytics.CloudSavePopupDisplayed("Settings");
			GoogleCloudManager.Instance.RequestManualSaveToCloud();
		}

		/// <summary>
		/// Logs, reports the popup to analytics, then asks the Google cloud manager for the restore
		/// confirmation popup.
		/// </summary>
		public void LoadFromCloud()
		{
			LogManager.DebugLog("SettingsAppFlowView> LoadFromCloud", "Default", true);
			AppAnalytics.CloudRestorePopupDisplayed("Settings");
			GoogleCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup();
		}

		/// <summary>
		/// The restoration flags are set before analytics, which reads the source and platform from
		/// PersistentData.
		/// </summary>
		public void OnClickRestorePurchase()
		{
			PersistentData.Instance.StorePurchaseRestorationStarted = true;
			PersistentData.Instance.StorePurchaseRestorationTriggerSource = "Settings";
			AppAnalytics.storePurchaseRestorationStarted(PersistentData.Instance.StorePurchaseRestorationTriggerSource, PersistentData.Instance.StorePurchaseRestorationPlatform);
			BankManager.Instance.RestorePurchases();
		}

		/// <summary>
		/// Maps the two PersistentData flags to a display state: download needed with internet
		/// gives the button, without internet gives unavailable, otherwise up to date.
		/// </summary>
		public void RefreshDownloadPersistentAssets()
		{
			if (PersistentData.Instance.MustDownloadPersistentSprites)
			{
				if (PersistentData.Instance.InternetAvailability)
				{
					this.SetState_MustDownloadPersistentAssets();
				}
				else
				{
					this.SetState_UnavailableDownloadPersistentAssets();
				}
			}
			else
			{
				this.SetState_UpToDatePersistentAssets();
			}
		}

		/// <summary>
		/// Each SetState method activates exactly one of the three holders and deactivates the
		/// other two.
		/// </summary>
		public void SetState_MustDownloadPersistentAssets()
		{
			this.m_PersistentAssetsDownloadButtonHolder.SetActive(true);
			this.m_PersistentAssetsDownloadUnavailableHolder.SetActive(false);
			this.m_PersistentAssetsDownloadUpToDateHolder.SetActive(false);
		}

		public void SetState_UnavailableDownloadPersistentAssets()
		{
			this.m_PersistentAssetsDownloadButtonHolder.SetActive(false);
			this.m_PersistentAssetsDownloadUnavailableHolder.SetActive(true);
			this.m_PersistentAssetsDownloadUpToDateHolder.SetActive(false);
		}

		public void SetState_UpToDatePersistentAssets()
		{
			this.m_PersistentAssetsDownloadButtonHolder.SetActive(false);
			this.m_PersistentAssetsDownloadUnavailableHolder.SetActive(false);
			this.m_PersistentAssetsDownloadUpToDateHolder.SetActive(true);
		}

		/// <summary>
		/// The download starts only inside the black filter's callback. EndDownloadPersistentAssets
		/// hides the filter on both success and failure.
		/// </summary>
		public void OnClickDownloadPersistentAssets()
		{
			BlackScreenManager.Instance.DisplayBlackFilter(delegate
			{
				this.StartDownloadPersistentAssets();
			});
		}

		public void StartDownloadPersistentAssets()
		{
			LiveOpsIngameEventsManager.Instance.DownloadPersistentSprites();
			// Setting the flag hands completion over to Update, which calls
			// EndDownloadPersistentAssets.
			this.m_IsDownloadingPersistentAssets = true;
		}

		/// <summary>
		/// Success re-evaluates the state from PersistentData instead of assuming it is up to date.
		/// Failure forces the unavailable state whatever the internet state.
		/// </summary>
		public void EndDownloadPersistentAssets(bool success)
		{
			this.m_IsDownloadingPersistentAssets = false;
			if (success)
			{
				this.RefreshDownloadPersistentAssets();
			}
			else
			{
				this.SetState_UnavailableDownloadPersistentAssets();
			}
			BlackScreenManager.Instance.HideBlackFilter();
		}

		/// <summary>
		/// Waits one frame, then another 0.5 seconds if the auto-save animator is missing or
		/// inactive. If it is still inactive, animator and text updates are skipped, but the
		/// notification update below still runs.
		/// </summary>
		public IEnumerator InitializeFacebookCloudSettings()
		{
			LogManager.DebugLog("InitializeFacebookCloudSettings", "Default", true);
			if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
			{
				yield return 0;
				if (this.m_FacebookCloudAutoSaveController == null || !this.m_FacebookCloudAutoSaveController.isActiveAndEnabled)
				{
					yield return new WaitForSeconds(0.5f);
				}
				if (this.m_FacebookCloudAutoSaveController != null && this.m_FacebookCloudAutoSaveController.isActiveAndEnabled)
				{
					this.m_FacebookCloudAutoSaveController.SetTrigger("Initialized");
					if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.socialInfo != null)
					{
						if (Game.currentGameState.socialInfo.facebookCloudAutoSave)
						{
							this.m_FacebookCloudAutoSaveController.SetBool("On", true);
							if (this.m_FacebookAutoSaveText != null)
							{
								// The enabled subtitle is placed after a newline plus six spaces,
								// the disabled one after a bare newline.
								this.m_FacebookAutoSaveText.text = I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_TITLE") + "\n      " + I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_SUBTITLE_ENABLED");
							}
							if (this.m_FacebookAutoSaveCheckMark != null)
							{
								this.m_FacebookAutoSaveCheckMark.enabled = true;
							}
						}
						else
						{
							this.m_FacebookCloudAutoSaveController.SetBool("On", false);
							if (this.m_FacebookAutoSaveText != null)
							{
								this.m_FacebookAutoSaveText.text = I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_TITLE") + "\n" + I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_SUBTITLE_DISABLED");
							}
							if (this.m_FacebookAutoSaveCheckMark != null)
							{
								this.m_FacebookAutoSaveCheckMark.enabled = false;
							}
						}
					}
				}
				// Runs whenever socialInfo existed at the start, even if the animator part was
				// skipped.
				this.UpdateFacebookCloudNotification();
			}
			yield break;
		}

		/// <summary>
		/// Only acts when the in-game notification must show. It then marks the settings as seen,
		/// re-checks world map reminders and shows the badge until the enable option has been seen.
		/// </summary>
		private void UpdateFacebookCloudNotification()
		{
			if (Game.currentGameState.socialInfo.facebookCloudAutoSaveMustDiplayIngameNotification)
			{
				Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen = true;
				ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
				if (this.m_FacebookCloudNotification != null)
				{
					this.m_FacebookCloudNotification.SetActive(!Game.currentGameState.socialInfo.facebookCloudAutoSaveEnableSeen);
				}
			}
		}

		/// <summary>
		/// Marks the enable option seen before refreshing, so the badge hides before the popup
		/// opens, and flags the change for saving on dismiss.
		/// </summary>
		public void OnAutoSaveFacebookCloudButtonPressed()
		{
			Game.currentGameState.socialInfo.facebookCloudAutoSaveEnableSeen = true;
			this.UpdateFacebookCloudNotification();
			FacebookCloudManager.Instance.DisplayAutoSavePopup();
			this.m_SettingsChanged = true;
		}

		public void OnManualSaveFacebookButtonPressed()
		{
			// Manual Facebook cloud save, called with false.
			FacebookCloudManager.Instance.RequestManualSaveToCloud(false);
		}

		public void OnManualLoadFacebookButtonPressed()
		{
			// Facebook cloud restore confirmation popup, called with false.
			FacebookCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup(false);
		}

		/// <summary>
		/// Clears input and state, then passes the empty string through OnValueCodeChange to set
		/// the invalid colour and button state. No analytics fire, because the value is empty.
		/// </summary>
		private void InitCodePart()
		{
			this.m_EnteredCode = false;
			this.m_CodeButtonClicked = false;
			this.m_InputField.text = string.Empty;
			this.m_CodeCurrentlyInputed = string.Empty;
			this.OnValueCodeChange(this.m_CodeCurrentlyInputed);
		}

		/// <summary>
		/// Inputs under the overflow limit are stored and checked against the configured range. If
		/// min were 8 and max 12, a 10-character input is valid and a 5-character one is stored but
		/// invalid. Longer inputs fall back to the last stored text. The field shows the uppercased
		/// value, while m_CodeCurrentlyInputed keeps the text as received.
		/// </summary>
		public void OnValueCodeChange(string newValue)
		{
			bool isValidCode = false;
			if (newValue.Length < this.m_TextFieldOverFlowLimitation)
			{
				this.m_CodeCurrentlyInputed = newValue;
				// With no code configuration object every input is invalid, so the use button
				// stays in its not-valid state.
				if (GameConfiguration.codeConfigurationObject != null && newValue.Length >= GameConfiguration.codeConfigurationObject.definition.nbCharactersMin && newValue.Length <= GameConfiguration.codeConfigurationObject.definition.nbCharactersMax)
				{
					isValidCode = true;
				}
			}
			else
			{
				newValue = this.m_CodeCurrentlyInputed;
			}
			this.m_InputField.text = newValue.ToUpper();
			if (this.m_CodeContentText != null)
			{
				if (isValidCode)
				{
					this.m_CodeContentText.color = this.m_CodeContentValidTextColor;
				}
				else
				{
					this.m_CodeContentText.color = this.m_CodeContentInvalidTextColor;
				}
			}
			this.m_AnimatorButtonUseCode.SetBool("IsValid", isValidCode);
			// Reports that code entry started, once, on the first non-empty value since
			// InitCodePart.
			if (!this.m_EnteredCode && newValue != string.Empty)
			{
				AppAnalytics.contentCodeStarted(AppAnalytics.contentCodeSource.Settings.ToString());
				this.m_EnteredCode = true;
			}
		}

		/// <summary>
		/// Sends one request per InitCodePart. Earlier results are cleared first so the callback
		/// starts from an empty list.
		/// </summary>
		public void OnClickUseCode()
		{
			if (!this.m_CodeButtonClicked)
			{
				this.m_CodeButtonClicked = true;
				if (PersistentData.Instance.codeContentData != null)
				{
					PersistentData.Instance.codeContentData.Clear();
				}
				DorrobexServerManager.Instance.GetCodeStatus(new DorrobexServerManager.RequestCallback(this.CallBackGetCodeContent), this.m_CodeCurrentlyInputed);
			}
		}

		/// <summary>
		/// Turns the server answer into entries in codeContentData, each with reward_type and
		/// reward_value. Whatever the branch, it then sends analytics and routes to the code popup.
		/// The checks run in order: transport error, known error codes in errorContent, the success
		/// flag, then parsing the body.
		/// </summary>
		public void CallBackGetCodeContent(WWW result, bool success, string errorContent)
		{
			if (PersistentData.Instance.codeContentData == null)
			{
				PersistentData.Instance.codeContentData = new List<Dictionary<string, string>>();
			}
			string source = AppAnalytics.contentCodeSource.Settings.ToString();
			string type = string.Empty;
			string codeResult = string.Empty;
			try
			{
				// A transport error is recorded as NO_CONNECTION and leaves codeResult empty, so
				// the result reported further down is ErrorInvalid.
				if (result.error != null)
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.NO_CONNECTION.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
				}
				else if (errorContent.Contains("ERR_EXPIRED_CODE"))
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.EXPIRED_CODE.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
					codeResult = AppAnalytics.contentCodeResult.ErrorExpired.ToString();
				}
				else if (errorContent.Contains("ERR_NO_CODE_REMAINING"))
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.ALREADY_USED.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
					codeResult = AppAnalytics.contentCodeResult.ErrorAlreadyUsed.ToString();
				}
				else if (errorContent.Contains("ERR_UNKNOWN_CODE_REWARD"))
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.INVALID_CODE.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
					codeResult = AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
				}
				else if (errorContent.Contains("ERR_INVALID_ID"))
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.INVALID_USER_ID.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
					codeResult = AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
				}
				else if (!success)
				{
					PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
					{
						{
							"reward_type",
							CodeContentType.ERROR.ToString()
						},
						{
							"reward_value",
							ErrorsTypeCode.CONNECTION_LOST.ToString()
						},
						{
							"reward_code",
							this.m_CodeCurrentlyInputed
						}
					});
				}
				else
				{
					try
					{
						bool contentParsed = false;
						// The server body is parsed with MiniJSON. Success requires a top-level
						// object with a "content" key holding a list. Anything else leaves
						// contentParsed false and records a deserialize error below.
						Dictionary<string, object> response = Json.Deserialize(result.text) as Dictionary<string, object>;
						// When the body is not a JSON object, response is null and ContainsKey
						// throws, so the inner catch records EXCEPTION_HAPPENED.
						if (response.ContainsKey("content"))
						{
							List<object> contentEntries;
							if ((contentEntries = (response["content"] as List<object>)) != null)
							{
								List<Dictionary<string, string>> rewards = new List<Dictionary<string, string>>();
								for (int i = 0; i < contentEntries.Count; i++)
								{
									// Each entry's keys and values are copied into parallel
									// arrays. A Dictionary enumerates Keys and Values in matching
									// order, so index j pairs them. A null value becomes an empty
									// string and others use ToString, so a numeric 5 becomes "5".
									Dictionary<string, string> reward = new Dictionary<string, string>();
									Dictionary<string, object> entry = contentEntries[i] as Dictionary<string, object>;
									string[] keys = new string[entry.Keys.Count];
									entry.Keys.CopyTo(keys, 0);
									object[] values = new object[entry.Values.Count];
									entry.Values.CopyTo(values, 0);
									for (int j = 0; j < keys.Length; j++)
									{
										if (values[j] == null)
										{
											reward.Add(keys[j], string.Empty);
										}
										else
										{
											reward.Add(keys[j], values[j].ToString());
										}
									}
									// Every reward carries the submitted code under reward_code,
									// so a server entry that already has that key makes Add throw
									// into the inner catch.
									reward.Add("reward_code", this.m_CodeCurrentlyInputed);
									rewards.Add(reward);
								}
								// Replaces the whole list instead of appending, so only the parsed
								// rewards remain on success.
								PersistentData.Instance.codeContentData = rewards;
								contentParsed = true;
								codeResult = AppAnalytics.contentCodeResult.Success.ToString();
								// One reward reports the type parsed from its reward_type. More
								// than one reports Hybrid.
								type = ((rewards.Count <= 1) ? AppAnalytics.GetContentCodeTypeValue((CodeContentType)Enum.Parse(typeof(CodeContentType), rewards[0]["reward_type"])) : AppAnalytics.contentCodeType.Hybrid.ToString());
							}
						}
						if (!contentParsed)
						{
							PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
							{
								{
									"reward_type",
									CodeContentType.ERROR.ToString()
								},
								{
									"reward_value",
									ErrorsTypeCode.EXCEPTION_HAPPENED.ToString()
								},
								{
									"reward_item_id",
									"Error deserialize " + result.text
								},
								{
									"reward_code",
									this.m_CodeCurrentlyInputed
								}
							});
						}
					}
					catch (Exception ex)
					{
						// The exception text goes into reward_item_id, and this entry has no
						// reward_code.
						Debug.LogError(ex);
						PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
						{
							{
								"reward_type",
								CodeContentType.ERROR.ToString()
							},
							{
								"reward_value",
								ErrorsTypeCode.EXCEPTION_HAPPENED.ToString()
							},
							{
								"reward_item_id",
								ex.ToString()
							}
						});
					}
				}
			}
			catch (Exception ex2)
			{
				// The outer catch records any exception from the branches above in the same way as
				// the inner catch.
				Debug.LogError(ex2);
				PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>
				{
					{
						"reward_type",
						CodeContentType.ERROR.ToString()
					},
					{
						"reward_value",
						ErrorsTypeCode.EXCEPTION_HAPPENED.ToString()
					},
					{
						"reward_item_id",
						ex2.ToString()
					}
				});
			}
			// Branches that set no result (connection errors and exceptions) are reported as
			// ErrorInvalid.
			if (codeResult == string.Empty)
			{
				codeResult = AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
			}
			AppAnalytics.contentCodePopupDisplayed(this.m_CodeCurrentlyInputed, source, type, codeResult);
			Router.DispatchTo(new LorriTra._Router.Request("/home/codeContentPopup"), true);
		}

		/// <summary>
		/// When the Google login view exists and the leaderboard is Android's, its UpdateAnimators
		/// is passed as the callback. Otherwise the call gets null.
		/// </summary>
		public void OnClickLeaderBoard()
		{
			if (this.m_GoogleLoginLeaderBoard != null && LeaderBoardManager.Instance.IsAndroidLeaderBoard())
			{
				LeaderBoardManager.Instance.ShowLeaderBoard(LeaderBoardManager.LeaderBoards.HOME_PAGE, "Settings", new Action(this.m_GoogleLoginLeaderBoard.UpdateAnimators));
			}
			else
			{
				LeaderBoardManager.Instance.ShowLeaderBoard(LeaderBoardManager.LeaderBoards.HOME_PAGE, "Settings", null);
			}
		}

		/// <summary>
		/// Same callback choice as OnClickLeaderBoard, applied to the achievements UI.
		/// </summary>
		public void OnClickAchievements()
		{
			if (this.m_GoogleLoginLeaderBoard != null && LeaderBoardManager.Instance.IsAndroidLeaderBoard())
			{
				AchievementsManager.Instance.DisplayAchievementsUI("Settings", new Action(this.m_GoogleLoginLeaderBoard.UpdateAnimators));
			}
			else
			{
				AchievementsManager.Instance.DisplayAchievementsUI("Settings", null);
			}
		}
	}
}
