/*
 * Shows the rewards of redeemed codes one at a time from a queue of string dictionaries, and
 * routes onward when each popup closes. Initialize converts the head entry into a CodeContent and
 * removes it from the queue. ApplyCode then picks a SetUp method by reward type. That method fills
 * the matching UI section, fires its animator triggers and stores the claim action in
 * onClickEffect. OnClick runs that action once, saves the game state and dismisses. If a step
 * fails, an ERROR entry goes in at the front of the queue so the next pass shows it.
 * SendRouteToNewPopup then sends the flow to the level-up screen, back to this popup for the next
 * entry, or to settings once the queue is empty.
 */
using System;
using System.Collections.Generic;
using LorriTra._Router;
using LorriTra._Training;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Each pass handles one queue entry. Per-pass state (current content, click flag, chosen
	/// training, tactic, chest or staff) lives in fields that ResetState clears before routing
	/// onward.
	/// </summary>
	public class CodeContentPopupFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView  {
		/// <summary>
		/// Queue of raw code entries read by key ("reward_type", "reward_value", "reward_item_id",
		/// "reward_amount", "reward_duration", "reward_code", "leveling_up"). Index 0 is the head:
		/// conversion removes it, and error or level-up entries are inserted there so they run
		/// before the remaining ones.
		/// </summary>
		public List<Dictionary<string, string>> m_CodeContentData;
		private CodeContent m_CurrentCodeContent;
		/// <summary>
		/// Claim action chosen by the SetUp methods. It returns false when the reward could not be
		/// credited, which makes OnClick queue an error entry.
		/// </summary>
		private delegate bool OnClickEffect ();
		private OnClickEffect onClickEffect;
		/// <summary>
		/// These strings are animator trigger names. Each SetUp method fires one section trigger
		/// plus either the claim-button or the OK-button trigger.
		/// </summary>
		private  string m_ShowOKButton = "ShowOkButton";
		private  string m_ShowClaimButton = "ShowClaimButton";
		private  string m_ShowValues = "ShowValues";
		private  string m_ShowLevel = "ShowLevel";
		private  string m_ShowEnergyDrink = "ShowEnergyDrink";
		private  string m_ShowEnergyUnlimited = "ShowEnergyUnlimited";
		private  string m_ShowReductions = "ShowReductions";
		private  string m_ShowTrainingLevel = "ShowTrainingLevel";
		private  string m_ShowHireStaff = "ShowHireStaff";
		private  string m_ShowTactics = "ShowTactics";
		private  string m_ShowChest = "ShowChest";
		private  string m_ShowError = "ShowError";
        private  DataModel.TrainingClass m_training;
        private MatchTacticCardClass m_tactic;
        private ChestClass m_chest;
        private DataModel.StaffClass m_staff;
		/// <summary>
		/// Makes sure the claim action runs only once per popup, even if the button is pressed
		/// again during the dismiss animation. ResetState clears it.
		/// </summary>
		private  bool m_Clicked = false;
		/// <summary>
		/// Stops DismissView from firing its triggers twice in one pass. Initialize clears it for
		/// each new entry.
		/// </summary>
		private  bool m_Dismissed = false;
		private  CodeContentObject m_ContentObject;
		/// <summary>
		/// Set when a claim leaves the player able to level up (XP credit, level credit, or a
		/// leveling_up entry). DismissView reads it to choose the level-up dismiss trigger, and
		/// SendRouteToNewPopup reads it to route to the level-up screen.
		/// </summary>
		private bool requestLevelUp = false;
		private  TournamentMatch m_TournamentMatch;
		private  Tournament currentTournament;
		private  int round;

		[Header("Generic")]
		[SerializeField] private Transform m_GUIBody;
		[SerializeField] private Text m_Title;
		[SerializeField] private Text m_ClaimButtonText;

		[Header("Values")]
		[SerializeField] private Text m_ValuesMessage;
		[SerializeField] private Image m_ValuesImage;

		[Header("Level")]
		[SerializeField] private Text m_LevelValue;
		[SerializeField] private Image m_LevelImage;

		[Header("Energy drink")]
		[SerializeField] private Text m_EnergyDrinkValue;
		[SerializeField] private Image m_EnergyDrinkImage;

		[Header("Energy Unlimited")]
		[SerializeField] private Text m_EnergyUnlimitedValue;
		[SerializeField] private Image m_EnergyUnlimitedImage;

		[Header("Reductions")]
		[SerializeField] private Text m_ReductionsMessage;
		[SerializeField] private Text m_ReductionsDuration;
		[SerializeField] private Image m_ReductionsImage;

		[Header("Training")]
		[SerializeField] private Text m_TrainingMessage;
		[SerializeField] private Image m_TrainingImage;

		[Header("Hire Staff")]
		[SerializeField] private Image m_HireStaffImage;
		[SerializeField] private Image m_HireStaffCountryFlag;
		[SerializeField] private Text m_HireStaffName;
		[SerializeField] private Text m_HireStaffTitle;
		[SerializeField] private I18NTextIntView m_HireStaffValueLevel;
		[SerializeField] private Meter m_HireStaffMeter;
		[SerializeField] private Image m_HireStaffUniqueBonusImage;
		[SerializeField] private Text m_HireStaffUniqueBonusText;
		[SerializeField] private I18NTextFloatView m_HireStaffValueSalary;
		[SerializeField] private I18NTextIntView m_HireStaffDuration;

		[Header("Tactics")]
		[SerializeField] private Image m_TacticsImage;
		[SerializeField] private Text m_TacticsValue;
		[SerializeField] private Text m_TacticsName;
		[SerializeField] private Image m_TacticsFrame;

		[Header("Chest")]
		[SerializeField] private Image m_ChestImage;

		[Header("Error")]
		[SerializeField] private Text m_ErrorMessage;

		[Header("Animation")]
		[SerializeField] private string m_DelayedDismissTrigger = "Dismiss";
		[SerializeField] private string m_InstantDismissTrigger = "InstantDismiss";
		[SerializeField] private string m_RewardDismissTrigger = "DismissReward";
		[SerializeField] private string m_DismissLevelingUp = "DismissLevelingUp";

		/// <summary>
		/// Prepended to a staff class category to build the localisation key used in the hire-staff
		/// title.
		/// </summary>
		[SerializeField] private string m_StaffCategoryPrefix = "ID_STAFF_";

		/// <summary>
		/// Sprite id used by Util.GetSpriteOrDefault when the chest class icon id does not resolve.
		/// </summary>
		[SerializeField] private string m_DefaultSpriteChestIconId = "ID_CHEST_ICON_TOPSEED_1";

		/// <summary>
		/// Entry point for each pass over the queue. An empty queue, a missing code configuration,
		/// or an entry that yields no content dismisses at once. Otherwise the converted content is
		/// handed to ApplyCode.
		/// </summary>
		public void Initialize ()
		{
			// Cleared first so that this pass can dismiss even if the previous entry already did.
			m_Dismissed = false;
			if (m_CodeContentData.Count == 0) {
				DismissView ();
				return;
			}
			m_ContentObject = GameConfiguration.codeContentObject;
			if (m_ContentObject == null) {
				Debug.LogError ("CodeContentPopupFlowView: the configuration for ContentObject is null");
				DismissView ();
				return;
			}

			// This converts the head of the queue and removes it from the list, unless the
			// entry is null.
			ConvertLastContentTypeData (m_CodeContentData [0]);

			// Only reached when conversion set no content. A null entry yields ERROR content
			// instead, so this path stays a guard.
			if (m_CurrentCodeContent == null) {
				Debug.LogError ("CodeContentPopupFlowView: the deserialization did not go through, CurrentCodeContent is null");
                DismissView();
                return;
			}
			ApplyCode (m_CurrentCodeContent);
		}

		/// <summary>
		/// Dispatches on reward_type only. Each branch ends either by setting onClickEffect and
		/// showing a section, or by calling DismissView right away.
		/// </summary>
		public void ApplyCode (CodeContent content)
		{
			switch (content.reward_type) {
				case CodeContentType.CREDIT_HC:
				case CodeContentType.CREDIT_XP:
				case CodeContentType.CREDIT_SC:
				case CodeContentType.CREDIT_ENERGY:
					
					SetUpValue (content);
					break;
				case CodeContentType.SET_XP_LEVEL:
					
					SetUpLevel (content);
					break;
				case CodeContentType.CREDIT_ENERGY_RELOAD:
					
					SetUpEnergyDrink (content);
					break;
				case CodeContentType.CREDIT_UNLIMITED_ENERGY:
					
					SetUpUnlimitedEnergy (content);
					break;
				case CodeContentType.DISCOUNT_STAFF:
				case CodeContentType.DISCOUNT_STAFF_ALL:
				case CodeContentType.DISCOUNT_TRAINING_CATEGORY:
				case CodeContentType.DISCOUNT_TRAINING_ALL:
				
					SetUpReductions (content);
					break;
				case CodeContentType.FREE_STAFF:
					
					SetUpHireStaff (content);
					break;
				case CodeContentType.SET_TRAINING_LEVEL:
					
					SetUpTrainingLevel (content);
					break;
				case CodeContentType.CREDIT_TACTICS:
					
					SetUpTactics (content);
					break;
				case CodeContentType.CREDIT_CHEST:
					
					SetUpChest (content);
					break;
				// None shows nothing; the entry is consumed and DismissView uses the instant
				// trigger for it.
				case CodeContentType.None:
					DismissView ();
					break;
				// Unknown enum values fall through to the error screen together with ERROR.
				case CodeContentType.ERROR:
				default:
					
					SetUpError (content);
					break;
			}
		}

		/// <summary>
		/// Handles the four plain credit types. Each maps to the handler that credits reward_value
		/// as an integer. The handler is called from here only for those four types, so the switch
		/// has no default.
		/// </summary>
		private void SetUpValue (CodeContent content)
		{
			switch (content.reward_type) {
				case CodeContentType.CREDIT_SC:
					onClickEffect = OnClickSC;
					break;
				case CodeContentType.CREDIT_HC:
					onClickEffect = OnClickHC;
					break;
				case CodeContentType.CREDIT_ENERGY:
					onClickEffect = OnClickEnergy;
					break;
				case CodeContentType.CREDIT_XP:
					onClickEffect = OnClickXP;
					break;
			}

			m_Title.text = I18N.GetFormat (content.configuration.titleID);
			m_ValuesImage.sprite = Sprites.GetSprite (content.configuration.imageID);
			m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
			// The message text is a format string whose {0} receives the raw reward_value, for
			// example "500" for a CREDIT_SC code.
			m_ValuesMessage.text = string.Format (I18N.GetFormat (content.configuration.messageTextID), content.reward_value);

			animator.SetTrigger (m_ShowValues);
			animator.SetTrigger (m_ShowClaimButton);
		}

		/// <summary>
		/// A normal SET_XP_LEVEL entry shows the target level and waits for a claim. Entries marked
		/// leveling_up are the ones SendRouteToNewPopup queues after a level-up. They show nothing
		/// and only check whether another level is still due.
		/// </summary>
		private void SetUpLevel (CodeContent content)
		{
			// If the player still qualifies, requestLevelUp makes this dismissal route to the
			// level-up screen again. Repeated passes therefore grant one level at a time until
			// Economics.CanLevelUp is false.
			if (content.leveling_up) {
				if (Economics.CanLevelUp (Game.currentGameState.playerProfileDB.player))
					requestLevelUp = true;

				DismissView ();
			} else {
				m_Title.text = I18N.GetFormat (content.configuration.titleID); 
				m_LevelImage.sprite = Sprites.GetSprite (content.configuration.imageID);
				m_LevelValue.text = content.reward_value;
				onClickEffect = OnClickLevel;

				animator.SetTrigger (m_ShowLevel);
				animator.SetTrigger (m_ShowClaimButton);
				m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
			}
			// Runs in both branches, so leaderboard scores refresh after each level-related pass.
			LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards ();
		}

		private void SetUpEnergyDrink (CodeContent content)
		{
			m_Title.text = I18N.GetFormat (content.configuration.titleID);
			m_EnergyDrinkImage.sprite = Sprites.GetSprite (content.configuration.imageID);
			m_EnergyDrinkValue.text = string.Format (I18N.GetFormat (content.configuration.messageTextID), content.reward_value);
			onClickEffect = OnClickEnergyDrink;

			animator.SetTrigger (m_ShowEnergyDrink);
			animator.SetTrigger (m_ShowClaimButton);
			m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
		}

		private void SetUpUnlimitedEnergy (CodeContent content)
		{
			m_Title.text = I18N.GetFormat (content.configuration.titleID);
			m_EnergyUnlimitedImage.sprite = Sprites.GetSprite (content.configuration.imageID);
			m_EnergyUnlimitedValue.text = string.Format (I18N.GetFormat (content.configuration.messageTextID), content.reward_value);
			onClickEffect = OnClickEnergyUnlimited;

			animator.SetTrigger (m_ShowEnergyUnlimited);
			animator.SetTrigger (m_ShowClaimButton);
			m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
		}

		private void SetUpReductions (CodeContent content)
		{
			switch (content.reward_type) {
				case CodeContentType.DISCOUNT_STAFF:
					onClickEffect = OnClickReductionsStaff;
					break;
				case CodeContentType.DISCOUNT_TRAINING_CATEGORY:
					onClickEffect = OnClickReductionsTraining;
					break;
				case CodeContentType.DISCOUNT_STAFF_ALL:
					onClickEffect = OnClickReductionsAllStaff;
					break;
				case CodeContentType.DISCOUNT_TRAINING_ALL:
					onClickEffect = OnClickReductionsAllTrainings;
					break;
			}

			m_Title.text = I18N.GetFormat (content.configuration.titleID);
			m_ReductionsMessage.text = string.Format (I18N.GetFormat (content.configuration.messageTextID), content.reward_value);
			m_ReductionsImage.sprite = Sprites.GetSprite (content.configuration.imageID);
			// reward_duration is in hours, and the claim handlers multiply it by 3600. Values of 1
			// or less, including the -1 used when no duration was given, take the one-hour text.
			// For example, 3 uses durationTextID with {0}=3.
			if (content.reward_duration > 1)
				m_ReductionsDuration.text = string.Format (I18N.GetFormat (content.configuration.durationTextID), content.reward_duration);
			else
				m_ReductionsDuration.text = string.Format (I18N.GetFormat (content.configuration.oneHourTextID), content.reward_duration);

			m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);

			animator.SetTrigger (m_ShowReductions);
			animator.SetTrigger (m_ShowClaimButton);
		}

		/// <summary>
		/// Builds the training class id from the item id and the target level. For example,
		/// reward_item_id "X" with reward_value "3" looks for trainingClassId "X_3" in
		/// GameConfiguration.trainingClasses.
		/// </summary>
		private void SetUpTrainingLevel (CodeContent content)
		{
			string trainingClassId = content.reward_item_id;
			int value = 0;
			// A non-integer reward_value skips the lookup and queues an error entry instead of
			// showing the training section.
			if (Int32.TryParse (content.reward_value, out value)) {
				trainingClassId += "_" + value;
				DataModel.TrainingClass [] trainingClasses = GameConfiguration.trainingClasses;
				foreach (DataModel.TrainingClass trainingClass in trainingClasses) {
					if (trainingClassId == trainingClass.trainingClassId) {
						m_Title.text = string.Format (I18N.GetFormat (content.configuration.titleID), I18N.GetFormat (trainingClass.trainingTypeId));
						m_TrainingImage.sprite = Sprites.GetSprite (trainingClass.trainingIconId);
                        m_TrainingMessage.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), trainingClass.level);
		                m_training = trainingClass;
						break;
					}
				}
				// The section is shown even when no class matched. m_training then stays null, and
				// OnClickTraining returns false, which queues an error entry after the claim.
				onClickEffect = OnClickTraining;
				animator.SetTrigger (m_ShowTrainingLevel);
				animator.SetTrigger (m_ShowClaimButton);
				m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
			} else {
				// Inserted at index 0 so that the next pass of this popup shows the error before
				// any remaining codes.
				m_CodeContentData.Insert (0, new Dictionary<string, string>{ { "reward_type", CodeContentType.ERROR.ToString () }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString () } });
				DismissView ();
			}
		}

		/// <summary>
		/// Picks a staff class by player rank from parallel pipe-separated lists. reward_value
		/// holds rank thresholds and reward_item_id holds staff class ids at the same positions.
		/// </summary>
		private void SetUpHireStaff (CodeContent content)
		{
			string staffClassID = string.Empty;
			bool error = false;

			// The first threshold that the player's rank reaches wins, so thresholds are checked
			// in list order. With reward_value "10|5|0", reward_item_id "a|b|c" and rank 7, "10"
			// fails, "5" matches, and class "b" is chosen.
			string[] rewardCodeValues = content.reward_value.Split ('|');
			try {
				for (int i = 0; i < rewardCodeValues.Length; ++i) {
					// A non-numeric threshold, or an id list shorter than the threshold list,
					// throws here. The catch turns either case into the error path.
					if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= Convert.ToInt32 (rewardCodeValues [i])) {
						staffClassID = content.reward_item_id.Split ('|') [i];
						break;
					}
				}
			} catch (Exception e) {
				Debug.LogException (e);
				Debug.LogError ("CodeContentPopupFlowView: An error occured while parsing the Hire Staff data");
				error = true;
			}

			// Both "no threshold reached" and a parse failure lead to an error entry and an
			// immediate dismissal.
			if (staffClassID == string.Empty || error) {
				m_CodeContentData.Insert (0, new Dictionary<string, string>{ { "reward_type", CodeContentType.ERROR.ToString () }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString () } });
				DismissView ();
			} else {
				DataModel.StaffClass[] staffClasses = GameConfiguration.staffClasses;
				foreach (DataModel.StaffClass s in staffClasses) {
					if (staffClassID == s.staffClassId) {
						m_staff = s;
						m_Title.text = string.Format (I18N.GetFormat (content.configuration.titleID), I18N.GetFormat (m_StaffCategoryPrefix + s.category));
						m_HireStaffImage.sprite = Sprites.GetSprite (s.portraitId);
						m_HireStaffName.text = string.Format ("{0} {1}", I18N.GetFormat (s.firstName), I18N.GetFormat (s.lastName));
						m_HireStaffTitle.text = I18N.GetFormat (s.specialityID);
						m_HireStaffCountryFlag.sprite = Sprites.GetSprite (s.countryCode);
						m_HireStaffValueLevel.value = s.level;
						m_HireStaffMeter.value = s.level;
						m_HireStaffMeter.PerformUpdate ();
						m_HireStaffUniqueBonusImage.sprite = Sprites.GetSprite (s.uniqueBonusIconID);
						m_HireStaffUniqueBonusText.text = string.Format (I18N.GetFormat (s.uniqueBonusDescriptionID), s.uniqueBonusValue);
						m_HireStaffValueSalary.value = s.salaryPercent;
						m_HireStaffDuration.value = s.contractWeekDuration;
						break;
					}
				}
				onClickEffect = OnClickStaff;
				animator.SetTrigger (m_ShowHireStaff);
				animator.SetTrigger (m_ShowClaimButton);
				m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
			}
		}

		/// <summary>
		/// Resolves a tactic card class id in one of two ways. Pipe lists pick an explicit class id
		/// by rank thresholds, as in SetUpHireStaff. A single family id gets a level suffix chosen
		/// from the family's rankByLevel list in the code content configuration.
		/// </summary>
		private void SetUpTactics (CodeContent content)
		{
			int level = 1;
			string tacticsClassId = string.Empty;
            bool error = false;
			try {
				// The pipe path is used only when both reward_item_id and reward_value contain
				// "|". Otherwise reward_item_id is treated as a tactic family id.
				if (content.reward_item_id.Contains("|") && content.reward_value != string.Empty && content.reward_value.Contains("|")) {
					string[] rewardCodeValues = content.reward_value.Split('|');
					for (int i = 0; i < rewardCodeValues.Length; ++i)
						if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= Convert.ToInt32(rewardCodeValues[i])) {
							tacticsClassId = content.reward_item_id.Split('|')[i];
							break;
						}
				} else { 
					// If no family definition matches reward_item_id, level stays 1 and the bare
					// family id is used.
					foreach (var v in GameConfiguration.codeContentObject.tacticsByRankObject.definitions) {
						if (content.reward_item_id == v.tacticFamilyID) {
							for (int i = 0; i < v.rankByLevel.Count; ++i) {
								// The level is one more than the index of the first rankByLevel
								// entry that the player's rank reaches. With rankByLevel [20, 10,
								// 0] and rank 12, index 1 matches, so level is 2.
								if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= v.rankByLevel[i]) {
									level = i + 1;
									break;
								}
							}
							break;
						}
					}
					// Level 1 (or an empty conversion) keeps the family id unchanged. Any higher
					// level appends "_" and the converted level.
					string romanValue = Util.ConvertToRoman (level);
					tacticsClassId = content.reward_item_id;
					tacticsClassId += romanValue == string.Empty || romanValue == "I" ? string.Empty : "_" + romanValue;
				}
            } catch (Exception e) {
				Debug.LogError ("CodeContentPopuFlowView: An error occured while parsing the tactic reward: " + e.Message);
				error = true;
            }
			// On failure to resolve an id, an error entry is queued. A resolved id that matches no
			// card class still shows the section, and OnClickTactics then returns false.
			if (tacticsClassId == string.Empty || error) {
				m_CodeContentData.Insert (0, new Dictionary<string, string>{ { "reward_type", CodeContentType.ERROR.ToString () }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString () } });
				DismissView ();
			} else { 
				MatchTacticCardClass[] tacticClasses = GameConfiguration.matchTacticCardClasses;
				foreach (MatchTacticCardClass t in tacticClasses) {
					if (tacticsClassId == t.matchTacticCardClassId) {
						m_TacticsImage.sprite = Sprites.GetSprite (t.iconId);
                        if (m_TacticsFrame != null)
                        {
                            m_TacticsFrame.sprite = Sprites.GetSprite(t.frameLevelSpriteId);
                        }
						m_TacticsName.text = I18N.GetFormat (t.titleId);
						// The amount shown is reward_amount, not reward_value. It is -1 when the
						// entry had no "reward_amount", and 0 when that value was not an integer.
						m_TacticsValue.text = string.Format (I18N.GetFormat (content.configuration.messageTextID), content.reward_amount);
						m_tactic = t;
						break;
					}
				}
				m_Title.text = I18N.GetFormat (content.configuration.titleID);
				onClickEffect = OnClickTactics;
				animator.SetTrigger (m_ShowTactics);
				animator.SetTrigger (m_ShowClaimButton);
				m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
			}
		}

		/// <summary>
		/// Asks the economics configuration which chest class applies to the item id at the
		/// player's rank. It then looks up that class to get the chest to credit and its icon.
		/// </summary>
		private void SetUpChest (CodeContent content)
		{
			string chestClassId = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank (content.reward_item_id, Game.currentGameState.playerProfileDB.player.gameplay.rank);
			ChestClass[] chestClasses = GameConfiguration.economicsConfigurationObject.chestClasses;
			foreach (ChestClass c in chestClasses) {
				if (chestClassId == c.chestClassId) {
					m_chest = c;
					m_ChestImage.sprite = Util.GetSpriteOrDefault(c.iconId, m_DefaultSpriteChestIconId);
				}
			}

			m_Title.text = I18N.GetFormat (content.configuration.titleID);
			onClickEffect = OnClickChest;
			animator.SetTrigger (m_ShowChest);
			animator.SetTrigger (m_ShowClaimButton);
			m_ClaimButtonText.text = I18N.GetFormat (content.configuration.buttonTextID);
		}

		/// <summary>
		/// Maps reward_value, read as an ErrorsTypeCode name, to a localised message. This section
		/// uses the OK button trigger rather than the claim button.
		/// </summary>
		private void SetUpError (CodeContent content)
		{
			m_Title.text = string.Empty;
			if (content.reward_value != string.Empty) {
				try {
					// Enum.Parse throws for a name that is not an ErrorsTypeCode member. The catch
					// below then shows the exception text in the message.
					switch ((ErrorsTypeCode)Enum.Parse (typeof(ErrorsTypeCode), content.reward_value)) {
						case ErrorsTypeCode.ALREADY_USED:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_USED");
							break;
						case ErrorsTypeCode.CONNECTION_LOST:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_CONNEXION");
							break;
						case ErrorsTypeCode.EXCEPTION_HAPPENED:
							// For error entries queued by this class, reward_item_id is empty, so
							// no code appears between "Error" and "occured".
							m_ErrorMessage.text = "An Error " + content.reward_item_id + " occured while reclaiming your code, please contact the support if you haven't received your reward";
							break;
						case ErrorsTypeCode.EXPIRED_CODE:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_EXPIRED");
							break;
						case ErrorsTypeCode.INVALID_CODE:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_INVALID");
							break;
						case ErrorsTypeCode.NO_CONNECTION:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_NO_CONNEXION");
							break;
						case ErrorsTypeCode.INVALID_USER_ID:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_MESSAGE_INVALID_ID");
							break;
						default:
							m_ErrorMessage.text = I18N.GetFormat ("ID_CODECONTENT_ERROR_GENERIC");
							break;
					}
				} catch (Exception e) {
					Debug.LogError (e);
					m_ErrorMessage.text = "An Error " + e + " occured while reclaiming your code, please contact the support if you haven't received your reward";
				}
			} else {
				// Reached for entries with an empty reward_value, such as reward types that could
				// not be parsed or durations that could not be read during conversion.
				m_ErrorMessage.text = "An Error occured while reclaiming your code, please contact the support if you haven't received your reward";
			}
			// OnClickError always succeeds, so pressing OK on an error only saves and dismisses,
			// without queueing another error.
			onClickEffect = OnClickError;

			animator.SetTrigger (m_ShowError);
			animator.SetTrigger (m_ShowOKButton);
		}

		private bool OnClickError ()
		{
			return true;
		}

		/// <summary>
		/// All OnClick handlers share one pattern: any exception is logged and turned into false.
		/// OnClick then queues an error entry for the next pass.
		/// </summary>
		private bool OnClickSC ()
		{
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickHC ()
		{
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickEnergy ()
		{
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditFlatEnergy(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

        /// <summary>
        /// After crediting the XP, this checks whether the player can now level up, so that the
        /// dismissal routes through the level-up screen.
        /// </summary>
        private bool OnClickXP ()
        {
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditXP(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                if (Economics.CanLevelUp(Game.currentGameState.playerProfileDB.player))
                    requestLevelUp = true;
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickEnergyDrink ()
		{
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.buyEnergyDrink(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
		}

		private bool OnClickEnergyUnlimited ()
		{
            try
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditUnlimitedEnergyMatch(Convert.ToInt32(m_CurrentCodeContent.reward_value));
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
		}

		/// <summary>
		/// Grants XP only when the requested level is above the player's current level. Otherwise
		/// the claim succeeds and nothing changes.
		/// </summary>
		private bool OnClickLevel ()
		{
            try
            {
                DataModel.PlayerProfile player = Game.currentGameState.playerProfileDB.player;
                int currentLevel = player.currency.experienceLevel;
                int requestedLevel = Convert.ToInt32(m_CurrentCodeContent.reward_value);
                if (currentLevel < requestedLevel)
                {
                    // Passes requestedLevel - 1 and the player's current experience to the
                    // economics configuration. For example, a player at level 5 claiming level 8
                    // triggers a call with 7. requestLevelUp then sends the flow through the
                    // level-up screen.
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditXP(GameConfiguration.economicsConfigurationObject.CalculateExperienceRequiredToLevelUp(requestedLevel - 1, player.currency.experience));
                    requestLevelUp = true;
                }
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
		}

		/// <summary>
		/// Parses reward_item_id as a StaffCategory name and registers the discount as a used
		/// community gift. Duration is converted from hours to seconds, and reward_value is the
		/// discount amount.
		/// </summary>
		private bool OnClickReductionsStaff ()
		{
            try
            {
                StaffCategory sc = (StaffCategory)Enum.Parse(typeof(StaffCategory), m_CurrentCodeContent.reward_item_id);
                // For example, a reward_duration of 2.5 gives 9000 seconds. The boolean and
                // category arguments mark this as a staff-category discount; the training category
                // is only a filler value.
                CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600), Convert.ToInt32(m_CurrentCodeContent.reward_value), true, sc, false, TrainingCategory.Physical);
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickReductionsTraining ()
		{
            try
            {
                TrainingCategory tc = (TrainingCategory)Enum.Parse(typeof(TrainingCategory), m_CurrentCodeContent.reward_item_id);
                CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600), Convert.ToInt32(m_CurrentCodeContent.reward_value), false, StaffCategory.Coach, true, tc);
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickReductionsAllStaff ()
		{
            try
            {
                CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600), Convert.ToInt32(m_CurrentCodeContent.reward_value), false, StaffCategory.Coach, false, TrainingCategory.Physical);
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		private bool OnClickReductionsAllTrainings ()
		{
            try
            {
                CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600), Convert.ToInt32(m_CurrentCodeContent.reward_value), false, StaffCategory.Coach, false, TrainingCategory.Physical);
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		/// <summary>
		/// A staff member the player already owns in the Renewable or Expired state is renewed or
		/// extended instead of hired again. Any other case hires a new instance and speeds up the
		/// hiring at once.
		/// </summary>
		private bool OnClickStaff ()
		{
            try
            {
                DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
                DataModelView.PlayerProfile.Inventory inventory = profile.inventory;
                DataModelView.StaffClass staffClass = DataModelView.StaffClass.GetById(m_staff.staffClassId);
                List<DataModelView.StaffInstance> staffInstances = inventory.GetOwnedStaff();
	            // An owned instance of the same class in any other status does not end the loop,
	            // so the code goes on to HireStaff.
	            foreach (DataModelView.StaffInstance instance in staffInstances) {
		            if (staffClass.staffClassId == instance.staffClass.staffClassId) {
			            if (instance.status == DataModel.StaffInstance.Status.Renewable) {
				            inventory.SpeedUpHireStaff(instance, true);
				            return true;
			            }
			            if (instance.status == DataModel.StaffInstance.Status.Expired) {
							inventory.ExtendStaffContract(instance, true);
				            return true;
			            }
		            }
	            }

				// The newly hired instance is fetched again by class id so it can be sped up right
				// away.
				inventory.HireStaff(staffClass, default(DateTime), true);
	            inventory.SpeedUpHireStaff(inventory.GetStaffInstanceFromStaffClassID(staffClass.staffClassId), true);
                return true;
            } catch (Exception e)
            {
                Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
                return false;
            }
        }

		/// <summary>
		/// Raises the player's training of the chosen type up to m_training.level by starting and
		/// speeding up one training per step. After each step it recomputes the current training
		/// class.
		/// </summary>
		private bool OnClickTraining ()
		{
			try {
				DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
				DataModelView.PlayerProfile.Inventory inventory = player.inventory;
				if (m_training == null) {
					Debug.LogError ("Problem training");
					return false;
				}
				DataModelView.TrainingClass trainingClass;
				DataModelView.TrainingInstance trainingInstance;
				#pragma warning disable 168, 219
				DataModelView.CanStartTrainingResult csr;
				bool isUnique;
				TrainingHelper.CalculateTrainingClassAndInstance (player, m_training.trainingTypeId, out trainingClass, out trainingInstance, out csr, out isUnique);
				int oldLevel = trainingClass.level;
				// For example, a current level of 2 and a target of 4 take two iterations when
				// each step raises the level by one.
				while (m_training.level > trainingClass.level) {
					inventory.StartTraining (trainingClass, default(DateTime), true);
					inventory.SpeedUpTraining (inventory.GetBestLevelTrainingInstance(m_training.trainingTypeId), true);
					TrainingHelper.CalculateTrainingClassAndInstance (player, m_training.trainingTypeId, out trainingClass, out trainingInstance, out csr, out isUnique);
					// If a step did not raise the level, the loop stops. This keeps a training
					// that cannot advance from looping forever.
					if (oldLevel == trainingClass.level)
						break;
					oldLevel = trainingClass.level;
				}
				return true;
			} catch (Exception e) {
				Debug.LogError (m_CurrentCodeContent.reward_value + " : " + e);
				return false;
			}
		}

		private bool OnClickTactics ()
		{
			try {
				if (m_tactic == null) {
					Debug.LogError ("Cant find " + m_CurrentCodeContent.reward_item_id + " " + m_CurrentCodeContent.reward_value);
					return false;
				}
				DataModelView.PlayerProfile.Inventory inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
				// Credits reward_amount copies of the resolved card. A non-positive or missing
				// amount is passed through as is.
				inventory.CollectTactic (m_tactic.matchTacticCardClassId, Convert.ToInt32 (m_CurrentCodeContent.reward_amount));
				return true;
			} catch (Exception e) {
				Debug.LogError (m_CurrentCodeContent.reward_value + " : " + e);
				return false;
			}
		}

		/// <summary>
		/// Credits the chest and then asks the bank manager to show its opening popup. If no chest
		/// class matched in SetUpChest, m_chest is null, the call throws, and the claim returns
		/// false.
		/// </summary>
		private bool OnClickChest ()
		{
			try {
				BankManager.Instance.CreditChest (m_chest.chestClassId, false, null);
                BankManager.Instance.OpenChestShowPopup();	
				return true;
			} catch (Exception e) {
				Debug.LogError (m_CurrentCodeContent.reward_value + " : " + e);
				return false;
			}
		}

		/// <summary>
		/// Claim/OK button handler. It is guarded by m_Clicked, so the chosen effect runs at most
		/// once per popup.
		/// </summary>
		public void OnClick ()
		{
			if (!m_Clicked) {
				m_Clicked = true;

				if (onClickEffect != null) {
					try {
						// A false result queues an error entry at the head, so the error is shown
						// after this popup closes.
						if (!onClickEffect.Invoke ()) {
							m_CodeContentData.Insert (0, new Dictionary<string, string>{ { "reward_type", CodeContentType.ERROR.ToString () }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString () } });
						}
					} catch (Exception e) {
						Debug.LogError ("CodeContentPopupFlowView: could not receive the reward + " + e);
					}
                    // The game state is saved whatever the claim result was, before the popup
                    // starts to dismiss.
                    Game.SaveGameState();
                    DismissView();
                } else {
					Debug.LogError ("CodeContentPopupFlowView: the delegate onClickEffect is null and the code effect cannot be applied");
                    DismissView();
                }
            }
        }

		/// <summary>
		/// Chooses the dismiss trigger before calling the base class. Error, None and FREE_STAFF
		/// entries, or a missing content, close instantly. Other rewards use the delayed trigger.
		/// </summary>
		public override void DismissView ()
		{
    		if (!m_Dismissed) {
				if (requestLevelUp) {
					// The level-up animation has priority over the reward-type-based choice.
					m_AnimatorTriggerProperty_Dismiss = m_DismissLevelingUp;
				} else if (m_CurrentCodeContent == null || m_CurrentCodeContent.reward_type == CodeContentType.ERROR || m_CurrentCodeContent.reward_type == CodeContentType.FREE_STAFF || m_CurrentCodeContent.reward_type == CodeContentType.None) {
					m_AnimatorTriggerProperty_Dismiss = m_InstantDismissTrigger;
				} else {
					m_AnimatorTriggerProperty_Dismiss = m_DelayedDismissTrigger;
				}
				base.DismissView ();
				// The reward dismiss trigger is fired on every dismissal, in addition to the
				// trigger chosen above.
				animator.SetTrigger (m_RewardDismissTrigger);
				m_Dismissed = true;
			}
		}

		/// <summary>
		/// Decides where to go after this popup closes. ResetState runs before each route, so the
		/// next pass starts with clear triggers and fields.
		/// </summary>
		public void SendRouteToNewPopup ()
		{
			if (m_CurrentCodeContent != null) {
				// Analytics is sent only when content exists, so an empty-queue or null-content
				// dismissal reports nothing.
				AppAnalytics.contentCodeFinished (m_CurrentCodeContent.reward_code, AppAnalytics.contentCodeSource.Settings.ToString (), AppAnalytics.GetContentCodeTypeValue (m_CurrentCodeContent.reward_type));
			}
			// The level-up case takes priority over any remaining queue entries. The queued
			// leveling_up entry runs first when the flow returns, and it checks whether a further
			// level-up is due.
			if (requestLevelUp) {
				requestLevelUp = false;
				// Only the presence of the "leveling_up" key matters to
				// ConvertLastContentTypeData; its empty value is ignored.
				m_CodeContentData.Insert (0, new Dictionary<string, string> {
					{ "reward_type", CodeContentType.SET_XP_LEVEL.ToString () },
					{ "reward_value", "0" },
					{ "leveling_up", string.Empty }
				});
				// The level is applied here, before routing. The earnings returned are passed to
				// the level-up screen.
				DataModel.PlayerProfile.PlayerEarning playerEarning = Economics.LevelUp (Game.currentGameState.playerProfileDB.player);

				// This request back to the code content popup is handed to the level-up screen as
				// "requestOverride".
				Request request = new Request ("/home/codeContentPopup")
					.SetPost("FTUE", false)
                    .SetPost("match", m_TournamentMatch)
					.SetPost ("tournament", currentTournament)
                    .SetPost("round", round);
				Request levelUpRequest = new Request ("/home/levelup")
                    .SetPost("match", m_TournamentMatch)
					.SetPost ("playerEarnings", playerEarning)
					.SetPost ("playerProfile", Game.currentGameState.playerProfileDB.player)
					.SetPost ("requestOverride", request)
                    .SetPost ("tournament", currentTournament);

				ResetState ();
				Router.ForwardTo (levelUpRequest);
			} else if (m_CodeContentData.Count > 0) {
				ResetState ();
				Router.DispatchTo (new Request ("/home/codeContentPopup"), true);
			} else {
                ResetState();
                // With the queue drained, the persisted code content data is cleared before
                // returning to settings.
                PersistentData.Instance.codeContentData = null;
                Router.DispatchTo(new Request("/home/settings"), true);
            }
        }

		/// <summary>
		/// Clears the dismiss triggers and per-pass fields. It does not clear requestLevelUp or
		/// m_Dismissed; those are handled in SendRouteToNewPopup and Initialize.
		/// </summary>
		private void ResetState()
		{
			animator.ResetTrigger (m_InstantDismissTrigger);
			animator.ResetTrigger (m_DelayedDismissTrigger);
			animator.ResetTrigger (m_RewardDismissTrigger);
			animator.ResetTrigger (m_DismissLevelingUp);

			m_CurrentCodeContent = null;
            m_Clicked = false;
			m_ContentObject = null;
            m_training = null;
            m_tactic = null;
            m_chest = null;
            m_staff = null;
        }

		/// <summary>
		/// Turns one raw entry into m_CurrentCodeContent. Values that fail to parse turn the entry
		/// into ERROR content rather than throwing. Apart from a null entry, the head of the queue
		/// is always removed here.
		/// </summary>
		private void ConvertLastContentTypeData(Dictionary<string, string> data)
		{
			if (data != null) {
				string reward_code = string.Empty;
				if (data.ContainsKey ("reward_code")) {
					reward_code = data ["reward_code"];
				}
				string reward_value = string.Empty;
				if (data.ContainsKey ("reward_value")) {
					reward_value = data ["reward_value"];
					// An entry whose reward_value key is present but empty falls back to
					// reward_amount. An entry without the reward_value key keeps an empty value.
					if (reward_value == string.Empty && data.ContainsKey ("reward_amount")) {
						Debug.LogWarning ("WARNING : please use reward_value and not reward_amount");
						reward_value = data ["reward_amount"];
					}
				}
				CodeContentType reward_type;
				try {
					reward_type = (CodeContentType)Enum.Parse (typeof(CodeContentType), data ["reward_type"]);
				} catch (ArgumentException) {
					Debug.LogError (string.Format ("CodeContentPopupFlow: the argument {0} passed cannot be converted to the ContentType enum", data ["reward_type"]));
					reward_type = CodeContentType.ERROR;
					reward_value = string.Empty;
				}
				// Stays -1 when the key is missing or empty. A value that cannot be parsed turns
				// the whole entry into an ERROR with an empty value.
				float reward_duration = -1;
				if (data.ContainsKey ("reward_duration") && data ["reward_duration"] != string.Empty) {
					try {
						reward_duration = float.Parse (data ["reward_duration"]);
					} catch (Exception e) {
						Debug.LogException (e);
						Debug.LogError (string.Format ("CodeContentPopupFlow: Duration {0} could not be converted, if there is no date, you should pass an empty string", data ["reward_duration"]));
						reward_type = CodeContentType.ERROR;
						reward_value = string.Empty;
					} 
				}
				string reward_item_id = string.Empty;
				if (data.ContainsKey ("reward_item_id")) {
					reward_item_id = data ["reward_item_id"];
				}
				// A value that is not an integer leaves reward_amount at 0, because TryParse sets
				// its out value to 0 on failure. It also reloads the configuration if it is
				// missing.
				int reward_amount = -1;
				if (data.ContainsKey ("reward_amount") && data ["reward_amount"] != string.Empty) {
					if (!Int32.TryParse (data ["reward_amount"], out reward_amount)) {
						if (m_ContentObject == null || m_ContentObject.codeTypesConfiguration == null) {
							Debug.LogError (m_ContentObject + " null ?");
							m_ContentObject = GameConfiguration.codeContentObject;
						}
					}
				}
				// Without a configuration, the current entry is taken off the queue and shown as an error.
				if (m_ContentObject == null || m_ContentObject.codeTypesConfiguration == null) {
					Debug.LogError ("CodeContentPopupFlowView: An error occured when setting the codeContentObject, the configuration might not exist");
					m_CurrentCodeContent = new CodeContent (CodeContentType.ERROR, null, ErrorsTypeCode.EXCEPTION_HAPPENED.ToString (), string.Empty);
					m_CodeContentData.RemoveAt (0);
					return;
				}
				CodeTypesConfiguration config = null;
				// Discount types for one staff or training category look up their configuration by
				// the category in reward_item_id. All other types look it up by reward type.
				if (reward_type == CodeContentType.DISCOUNT_TRAINING_CATEGORY || reward_type == CodeContentType.DISCOUNT_STAFF) {
					config = m_ContentObject.codeTypesConfiguration.GetDefinition (reward_item_id);
				} else {
					config = m_ContentObject.codeTypesConfiguration.GetDefinition (reward_type);
				}
				bool level = false;
				if (data.ContainsKey ("leveling_up")) {
					level = true;
				}
				CodeContent content = new CodeContent (reward_type, config, reward_value, reward_code, reward_duration, reward_item_id, reward_amount, level);
				m_CurrentCodeContent = content;
				// The entry is removed once converted. Insertions made later
				// at index 0 therefore come before the remaining entries.
				m_CodeContentData.RemoveAt (0);
			} else {
				Debug.LogError ("CodeContentPopupFlow: The passed argument list is null, setting up error message");
				m_CurrentCodeContent = new CodeContent (CodeContentType.ERROR, null, ErrorsTypeCode.EXCEPTION_HAPPENED.ToString (), string.Empty);
			}
		}

		/// <summary>
		/// Parsed form of one queue entry. A reward_duration or reward_amount of -1 means the entry
		/// did not supply that value. configuration holds the localisation and sprite ids that the
		/// SetUp methods read.
		/// </summary>
		public class CodeContent {
			public CodeContentType reward_type;
			public float reward_duration = -1;
			public string reward_value = string.Empty;
			public string reward_item_id = string.Empty;
			public int reward_amount = -1;
			public string reward_code = string.Empty;
			public CodeTypesConfiguration configuration;
			public bool leveling_up = false;

			public CodeContent (CodeContentType reward_type, CodeTypesConfiguration config, string reward_value, string reward_code, float reward_duration = -1, string reward_item_id = "", int reward_amount = -1, bool leveling_up = false) {
				this.reward_type = reward_type;
				this.reward_duration = reward_duration;
				this.reward_value = reward_value;
				this.reward_item_id = reward_item_id;
				this.reward_amount = reward_amount;
				this.configuration = config;
				this.reward_code = reward_code;
				this.leveling_up = leveling_up;
			}
		}
	}
}
