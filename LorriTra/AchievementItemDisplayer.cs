/*
 * Fills one achievement card in the UI and drives its Animator through named triggers.
 * SetAchievementItemStateAndInfos is the entry point. It clears the previous state, fills the
 * title, description and reward from the definition, then calls SetState. SetState picks triggers
 * for the achievement type, level, footer state, progress display and reward type. Every trigger
 * it fires is recorded in m_TriggersStateItem, along with the last icon list filled. OnEnable
 * replays that record so a re-activated card shows the same state again. The collect flow runs
 * OnClickCollect, which credits the reward, then HasBeenCollected and SetNewItem, which refills
 * the card with the next achievement.
 */
#region

using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using static LorriTra.DataModel.GameState;
using LorriTra.DataModelView;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#endregion

namespace LorriTra
{
    /// <summary>
    /// Expects a LateUpdateAnimatorTrigger on the same GameObject, because every state change goes
    /// through the animator property. The serialized UI references must all be assigned, since the
    /// setup code writes to them without null checks.
    /// </summary>
    public class AchievementItemDisplayer : MonoBehaviour
    {
        /// <summary>
        /// Written by SetInfosDefinition each time a new achievement is shown. The chest icon is
        /// changed only for the two chest reward types.
        /// </summary>
        [Header("Generic infos")]
        [SerializeField]
        private Image m_AchievementIcon;

        [SerializeField]
        private Text m_AchievementName;

        [SerializeField]
        private Text m_AchievementDescriptionText;

        [SerializeField]
        private Image m_AchievementRewardChestIcon;

        [SerializeField]
        private Text m_AchievementRewardValueText;

        /// <summary>
        /// Footer texts are filled by SetState. Which one is visible depends on the state triggers,
        /// so a text that belongs to a state not shown can keep a stale value.
        /// </summary>
        [Header("States footer")]
        [SerializeField]
        private Text m_AchievementFailedValueText;

        [SerializeField]
        private Text m_AchievementComeBackText;

        [SerializeField]
        private Text m_AchievementAchievedText;

        [SerializeField]
        private Text m_AchievementProgressBarValueText;

        [SerializeField]
        private Image m_AchievementProgressBarImage;

        [SerializeField]
        private Text m_AchievementOpponentBodyText;

        [SerializeField]
        private Text m_AchievementOpponentValueText;

        [SerializeField]
        private Text m_AchievementRankBodyText;

        [SerializeField]
        private Text m_AchievementRankValueText;

        [SerializeField]
        private Text m_AchievementTextBodyText;

        [SerializeField]
        private Text m_AchievementTextValueText;

        /// <summary>
        /// Filled through SetListIcons. Each pooled instance must carry an Image and a
        /// LateUpdateAnimatorTrigger, and an instance also needs a child Text when texts are passed
        /// in.
        /// </summary>
        [SerializeField]
        private UILimitedListNoData m_ListIconsTournament;
        [SerializeField]
        private UILimitedListNoData m_ListIconsStaff;
        [SerializeField]
        private UILimitedListNoData m_ListSurfaces;
        [SerializeField]
        private UILimitedListNoData m_ListReputationIcon;
        /// <summary>
        /// Unlike the pooled lists, these training icons are a fixed set. Each one is matched by
        /// the name of its category against the player's saved strings.
        /// </summary>
        [SerializeField]
        private List<AchievementIconTrainings> m_ListIconsTrainings;
        
        /// <summary>
        /// Exactly one reward trigger is fired per displayed, uncollected and not failed
        /// achievement. These strings must match parameter names in the animator controller.
        /// </summary>
        [Header("Rewards triggers")]
        [SerializeField]
        private string m_ChestRewardTrigger = "ChestReward";

        [SerializeField]
        private string m_HCReward = "HCReward";

        [SerializeField]
        private string m_SCReward = "SCReward";

        [SerializeField]
        private string m_DrinkReward = "DrinkReward";

        [SerializeField]
        private string m_UnlimitedEnergy = "UnlimitedEnergy";

        [SerializeField]
        private string m_NewReward = "NewReward";

        /// <summary>
        /// Trigger names for the footer state and the progress layouts. SetState fires at most one
        /// progress trigger, chosen by the display type.
        /// </summary>
        [Header("Triggers states")]
        [SerializeField]
        private string m_ProgressText = "ProgressText";

        [SerializeField]
        private string m_ProgressRank = "ProgressRank";

        [SerializeField]
        private string m_ProgressTournament = "ProgressTournament";

        [SerializeField]
        private string m_ProgressBar = "ProgressBar";
        [SerializeField]
        private string m_ProgressOpponent = "ProgressOpponent";
        [SerializeField]
        private string m_ProgressStaff = "ProgressStaff";
        [SerializeField]
        private string m_ProgressTraining = "ProgressTraining";
        [SerializeField]
        private string m_ProgressSurface = "ProgressSurface";
        [SerializeField]
        private string m_ProgressReputation = "ProgressReputation";
        [SerializeField]
        private string m_Collectable = "Collectable";
        [SerializeField]
        private string m_NotCollectable = "NotCollectable";
        [SerializeField]
        private string m_Collected = "Collected";
        [SerializeField]
        private string m_DailyAchievement = "DailyAchievement";
        [SerializeField]
        private string m_NormalAchievement = "NormalAchievement";
        [SerializeField]
        private string m_Failed = "Failed";
        [SerializeField]
        private string m_Reset = "Reset";
        [SerializeField]
        private string m_Collect = "Collect";
        [SerializeField]
        private string m_InProgressCollectable = "InProgressCollectable";
        [SerializeField]
        private string m_CollectableToCollect = "CollectableToCollect";
        [SerializeField]
        private string m_CollectedToCollectable = "CollectedToCollectable";
        /// <summary>
        /// Indexed by the Staff level in SetState, after clamping to 0..Count-1. For example, a
        /// level of 7 with these six entries fires "Level5". Every other display type fires index
        /// 0, so the list must not be empty.
        /// </summary>
        [SerializeField]
        private List<string> m_LevelTriggers = new List<string>
        {
            "Level0",
            
            "Level1",
            
            "Level2",
            
            "Level3",
            
            "Level4",
            
            "Level5"
        };
        
        /// <summary>
        /// Fired on each icon's own animator, not on the card's animator, to show whether that
        /// entry is reached.
        /// </summary>
        [Header("Triggers Logos")]
        [SerializeField]
        private string m_Locked = "Locked";
        [SerializeField]
        private string m_Unlocked = "Unlocked";
        /// <summary>
        /// Maps the surface ids found in validationArgsString to sprite ids. A surface id missing
        /// from this map gets no icon and no progress text.
        /// </summary>
        [SerializeField]
        private Dictionary<string, string> m_DictionnarySurfaceToIcon = new Dictionary<string, string>
        {
            {"id_SURFACE_HARD", "ID_CONTEXT_SURFACE_HARD"},
            {"id_SURFACE_INDOOR", "ID_CONTEXT_SURFACE_INDOOR"},
            {"id_SURFACE_GRASS", "ID_CONTEXT_SURFACE_GRASS"},
            {"id_SURFACE_CLAY", "ID_CONTEXT_SURFACE_CLAY"}
        };
        
        /// <summary>
        /// Backing field for the animator property, filled on first use.
        /// </summary>
        private LateUpdateAnimatorTrigger m_Animator;

        /// <summary>
        /// Every trigger fired while setting up the current state, in firing order. OnEnable
        /// replays this list and ResetOnEnableTriggers undoes it. Collect and CollectableToCollect
        /// are not recorded, so they are not replayed.
        /// </summary>
        private List<string> m_TriggersStateItem;

        /// <summary>
        /// Kept for the collect actions: OnClickCollect credits this id, SetNewItem asks for the
        /// achievement that follows it, and LaunchSound reads the reward type.
        /// </summary>
        private AchievementData m_CachedData;
        private TopSeedAchievement m_CachedAchievementDefinition;
        
        /// <summary>
        /// Holds the last icon list content so OnEnable can rebuild it; a null m_SavedList means
        /// there is nothing to rebuild. SetState stores the lists it just built without copying
        /// them, so the Clear calls in ResetOnEnableTriggers empty those same lists.
        /// </summary>
        private List<string> m_SavedIconsIDs;
        private List<bool> m_SavedIsValid;
        private UILimitedListNoData m_SavedList;
        
        
        /// <summary>
        /// Looks the component up with GetComponent on every read until it is found, then returns
        /// the cached reference.
        /// </summary>
        private LateUpdateAnimatorTrigger animator
        {
            get
            {
                if (m_Animator == null)
                {
                    m_Animator = GetComponent<LateUpdateAnimatorTrigger>();
                }
                return m_Animator;
            }
        }

        /// <summary>
        /// Creates the lists up front so OnEnable and ResetOnEnableTriggers can iterate and clear
        /// them before any achievement has been set.
        /// </summary>
        public AchievementItemDisplayer()
        {
            m_TriggersStateItem = new List<string>();
            m_SavedIconsIDs = new List<string>();
            m_SavedIsValid = new List<bool>();
        }

        /// <summary>
        /// Replays the recorded triggers in the order they were first fired, then redraws the saved
        /// icon list.
        /// </summary>
        private void OnEnable()
        {
            foreach (var trigger in m_TriggersStateItem)
            {
                animator.SetTrigger(trigger);
            }
            // Set only by the Tournaments, Staff and Surface layouts, the ones that go through
            // SetListIcons.
            if (m_SavedList != null)
            {
                SetListIcons(m_SavedIconsIDs, m_SavedIsValid, m_SavedList);
            }
            
        }

        /// <summary>
        /// Undoes every recorded trigger on the animator and forgets the saved icon list. It must
        /// run before a new state is built, otherwise the old triggers would be replayed together
        /// with the new ones on the next OnEnable.
        /// </summary>
        private void ResetOnEnableTriggers()
        {
            foreach (var trigger in m_TriggersStateItem)
            {
                animator.ResetOrRemoveTrigger(trigger);
            }
            m_TriggersStateItem.Clear();
            m_SavedIconsIDs.Clear();
            m_SavedIsValid.Clear();
            m_SavedList = null;
        }

        /// <summary>
        /// The order matters here. The old state is cleared first, then the new data is cached and
        /// the static texts are set. The Reset trigger is fired and recorded before SetState adds
        /// its own triggers, so a replay also starts from Reset. When fromCollected is true, a
        /// collectable achievement plays CollectedToCollectable instead of InProgressCollectable.
        /// </summary>
        public void SetAchievementItemStateAndInfos(AchievementData data, TopSeedAchievement achievementDefinition, bool fromCollected = false)
        {
            ResetOnEnableTriggers();
            m_CachedAchievementDefinition = achievementDefinition;
            m_CachedData = data;
            SetInfosDefinition(achievementDefinition);
            animator.SetTrigger(m_Reset);
            m_TriggersStateItem.Add(m_Reset);
            SetState(data, achievementDefinition,fromCollected);
        }

        /// <summary>
        /// Fills the icon, title, description, reward icon and reward text from the definition. The
        /// target number shown in the description comes from the definition, or from the manager's
        /// entry when the definition holds a negative value.
        /// </summary>
        void SetInfosDefinition(TopSeedAchievement achievementDefinition)
        {
            // An empty coverImage leaves the previous sprite in place. A non-empty id with no
            // registered sprite falls back to the unknown-achievement sprite.
            if (achievementDefinition.coverImage != string.Empty)
            {
                if (Sprites.HasSprite(achievementDefinition.coverImage))
                {
                    m_AchievementIcon.sprite = Sprites.GetSprite(achievementDefinition.coverImage);
                }
                else
                {
                    m_AchievementIcon.sprite = Sprites.GetSprite("ID_ACHIEVEMENTS_UNKNOWN");
                }
            }
            m_AchievementName.text = I18N.GetFormat(achievementDefinition.titleLocaId);
            // This manager entry supplies the daily target when the definition has none, and the
            // base id for the random chest below.
            AchievementData dataBase = AchievementsManager.Instance.m_AllAchievements[achievementDefinition.achievementId];
            // A negative target in the definition means a daily target. For example,
            // validationArgInt -1 with dailyValidationArgInt 3 gives 3, which then picks the
            // plural text and fills {0}.
            int validationInt = achievementDefinition.validationArgInt >= 0 ? achievementDefinition.validationArgInt : dataBase.dailyValidationArgInt;
           
            string locaToFormatDescription = achievementDefinition.descriptionLocaId;
            // For Speed achievements a {0} inside the localization id itself is replaced with the
            // unit name before lookup. Player settings are made sure to exist first, because the
            // unit choice is read from them.
            if (achievementDefinition.displayType == TopSeedAchievement.DisplayType.Speed && locaToFormatDescription.Contains("{0}"))
            {
                PlayerPreferences.SetPlayerSettingsIfNull();
                locaToFormatDescription = string.Format(locaToFormatDescription, Game.currentGameState.settings.playerWantMPH ? "MPH" : "KMH");
            }
            // The plural/singular token in the id is swapped for a constant before lookup. Any
            // target above 1 takes the plural constant, and 1 or below takes the singular one.
            if (locaToFormatDescription.Contains(DorrobexConstants.TokenFindI18NPlurialSingle))
            {
                // For example, a target of 3 selects the plural constant. A target of 1, 0 or
                // below selects the singular one.
                if (validationInt > 1)
                {
                    locaToFormatDescription = locaToFormatDescription.Replace(
                        DorrobexConstants.TokenFindI18NPlurialSingle,
                        DorrobexConstants.LOCA_CONSTANT_PLURIAL);
                }
                else
                {
                    locaToFormatDescription = locaToFormatDescription.Replace(
                        DorrobexConstants.TokenFindI18NPlurialSingle,
                        DorrobexConstants.LOCA_CONSTANT_SINGULAR);
                }
            }

            // The localized text may still contain placeholders, which are filled with the target
            // numbers below.
            string formatted = I18N.GetFormat(locaToFormatDescription);
            if (formatted.Contains("{0}"))
            {
                // Both numbers are used only when the text has {1} and the secondary argument is
                // positive. Otherwise only {0} is filled, even if {1} is present.
                if (formatted.Contains("{1}") && achievementDefinition.validationArgIntSecondary > 0)
                {
                    int valueFormat = validationInt;
                    int secondFormat = achievementDefinition.validationArgIntSecondary;
                    m_AchievementDescriptionText.text = string.Format(formatted, valueFormat, secondFormat);
                }
                else
                {
                    int valueFormat = validationInt;

                    if (achievementDefinition.displayType == TopSeedAchievement.DisplayType.Speed)
                    {
                        // The speed conversion is applied in this single-argument branch only, not
                        // when two arguments are formatted.
                        valueFormat = PlayerHelpers.ConvertSpeedInMphByUserLanguage(valueFormat);
                    }
                    m_AchievementDescriptionText.text = string.Format(formatted, valueFormat);
                }
            }
            else
            {
                m_AchievementDescriptionText.text = formatted;
            }

            // A fixed Chest reward takes its icon straight from the definition. A
            // ChestRandomFromHigher reward resolves a chest id from the player's rank below.
            if (achievementDefinition.rewardImage != string.Empty && achievementDefinition.rewardType == EffectTypes.Chest)
            {
                m_AchievementRewardChestIcon.sprite = Sprites.GetSprite(achievementDefinition.rewardImage);
            }
            if (achievementDefinition.rewardType == EffectTypes.ChestRandomFromHigher && AchievementsManager.Instance.m_AllAchievements.ContainsKey(achievementDefinition.achievementId))
            {
                
                
                // The icon keeps its previous sprite if the profile, its gameplay data, the
                // economics configuration, the chest or its sprite is missing. Only an empty
                // random chest id is logged.
                if (string.IsNullOrEmpty(dataBase.dailyAchievementRandomChest) == false)
                {
                    DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
                    if (profile != null && profile.gameplay != null && GameConfiguration.economicsConfigurationObject != null)
                    {
                        // The chest actually shown comes from the base chest id configured for the
                        // daily achievement, combined with the player's current rank.
                        string chestId = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(dataBase.dailyAchievementRandomChest, profile.gameplay.rank);
                        ChestClass chest = ChestClass.GetById(chestId);
                        if(chest != null)
                        {
                            Sprite chestIcon = Sprites.GetSprite(chest.iconId);
                            if (chestIcon != null)
                            {
                                m_AchievementRewardChestIcon.sprite = chestIcon;
                            }
                        }
                    }
                }
                else
                {
                    Debug.LogError("AchievmeentItemDisplayer: cannot find Random Chest for " + achievementDefinition.achievementId);
                }
                
                
            }
            // The reward text is filled for every reward type, with rewardValue as the format
            // argument.
            m_AchievementRewardValueText.text = I18N.Format(achievementDefinition.rewardLocaFormatId, achievementDefinition.rewardValue);
        }

        /// <summary>
        /// Shows icon i on the list instance at data index i, with an Unlocked or Locked trigger
        /// taken from isValid[i]. Null ids leave their slot untouched. Then it hides every slot
        /// from the id count up to the list capacity. For example, 3 ids in a list of capacity 5
        /// show slots 0 to 2 and hide slots 3 and 4. When the two lists differ in length, it logs
        /// and changes nothing.
        /// </summary>
        void SetListIcons(List<string> iconsIDs,List<bool> isValid, UILimitedListNoData list, List<string> textsToSet = null)
        {
            if (isValid.Count != iconsIDs.Count)
            {
                Debug.LogError("CRITICAL ERROR " + iconsIDs.Count + " VS " + isValid.Count + " " + list.name);
                return;
            }
            for (int i = 0; i < iconsIDs.Count; i++)
             {
                 if (iconsIDs[i] != null)
                 {
                     // The instance at index i is assumed to exist for every id passed, so callers
                     // must not pass more ids than the list has instances.
                     Transform t = list.GetInstanceAtDataIndex(i);
                     t.GetComponent<Image>().sprite = Sprites.GetSprite(iconsIDs[i]);
                     if (isValid[i])
                     {
                         t.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Unlocked);
                     }
                     else
                     {
                         t.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Locked);
                     }
                     // A slot hidden by an earlier call with fewer ids is reactivated here.
                     if (!t.gameObject.activeSelf)
                     {
                         t.gameObject.SetActive(true);
                     }

                     // Texts are optional and matched by index. Ids beyond the end of textsToSet
                     // keep whatever text their slot had.
                     if (textsToSet != null && i < textsToSet.Count)
                     {
                         t.GetComponentInChildren<Text>().text = textsToSet[i];
                     }
                 }
             }
             //Clear too much icons
             for (int i = iconsIDs.Count; i < list.itemCapacity; i++)
             {
                 // Only slots that are still active are switched off, to avoid calling SetActive
                 // again on slots already hidden.
                 if (list.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                 {
                     list.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
                 }
             }
        }

        /// <summary>
        /// Fires and records the state triggers in a fixed order: achievement type, level, footer
        /// state, and, for achievements neither failed nor collected, the progress layout and the
        /// reward type. Failed is checked before collected, so a failed achievement never shows
        /// collect or progress states.
        /// </summary>
        void SetState(AchievementData data, TopSeedAchievement achievementDefinition, bool fromCollected = false)
        {
            

            // Only the Daily type gets its own trigger; every other type is treated as a normal
            // achievement.
            switch (achievementDefinition.achievementType)
            {
                case TopSeedAchievement.AchievementType.Daily:
                    animator.SetTrigger(m_DailyAchievement);
                    m_TriggersStateItem.Add(m_DailyAchievement);
                    break;
                default:
                    animator.SetTrigger(m_NormalAchievement);
                    m_TriggersStateItem.Add(m_NormalAchievement);
                    break;
            }

            switch (achievementDefinition.displayType)
            {
                case TopSeedAchievement.DisplayType.Staff:
                    // For example, a Staff level of -2 becomes 0 and 9 becomes 5 with the six
                    // default triggers. A level of 3 fires "Level3".
                    int levelId = achievementDefinition.validationArgInt;
                    if (levelId < 0)
                    {
                        levelId = 0;
                    }
                    if (levelId > m_LevelTriggers.Count - 1)
                    {
                        levelId = m_LevelTriggers.Count - 1;
                    }
                    animator.SetTrigger(m_LevelTriggers[levelId]);
                    m_TriggersStateItem.Add(m_LevelTriggers[levelId]);
                    break;
                default:
                    animator.SetTrigger(m_LevelTriggers[0]);
                    m_TriggersStateItem.Add(m_LevelTriggers[0]);
                    break;
            }

            // A failed achievement shows only its failure text. No progress, collect or reward
            // trigger is fired for it.
            if (data.hasFailed)
            {
                // An empty failedLocaId falls back to the generic failure text.
                if (achievementDefinition.failedLocaId == string.Empty)
                {
                    m_AchievementFailedValueText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_FAILED");
                }
                else
                {
                    m_AchievementFailedValueText.text = I18N.GetFormat(achievementDefinition.failedLocaId);
                }
                m_TriggersStateItem.Add(m_Failed);

                animator.SetTrigger(m_Failed);
            }
            else
            {
                
                // Collected achievements also get NotCollectable, so the collect button state is
                // turned off as well.
                if (data.achievementRewardCollected)
                {
                    //done and collected
                    if (achievementDefinition.achievedLocaId == string.Empty)
                    {
                        m_AchievementAchievedText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_ACHIEVED");
                    }
                    else
                    {
                        m_AchievementAchievedText.text = I18N.GetFormat(achievementDefinition.achievedLocaId);
                    }
                    // The come-back text is written only for Daily achievements; for other types
                    // it keeps its previous value.
                    if (achievementDefinition.achievementType == TopSeedAchievement.AchievementType.Daily)
                    {
                        m_AchievementComeBackText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_COME_BACK");
                    }
                    
                    animator.SetTrigger(m_Collected);
                    animator.SetTrigger(m_NotCollectable);
                    
                    m_TriggersStateItem.Add(m_Collected);
                    m_TriggersStateItem.Add(m_NotCollectable);
                    
                }
                else
                {
                    // A finished but unclaimed achievement gets Collectable plus one transition
                    // trigger. CollectedToCollectable is used when the card is being refilled
                    // after a collect (SetNewItem passes true), and InProgressCollectable
                    // otherwise.
                    if (data.achievementDone)
                    {
                        m_TriggersStateItem.Add(m_Collectable);
                        if (fromCollected)
                        {
                            m_TriggersStateItem.Add(m_CollectedToCollectable);
                        }
                        else
                        {
                            m_TriggersStateItem.Add(m_InProgressCollectable);
                        }

                        animator.SetTrigger(m_Collectable);
                        if (fromCollected)
                        {
                            animator.SetTrigger(m_CollectedToCollectable);
                        }
                        else
                        {
                            animator.SetTrigger(m_InProgressCollectable);
                        }
                    }
                    else
                    {
                        animator.SetTrigger(m_NotCollectable);
                        m_TriggersStateItem.Add(m_NotCollectable);
                    }

                    // Filled by the list-based layouts below and then handed to SetListIcons. The
                    // same lists are then kept as the saved state for OnEnable.
                    List<string> idIcons = new List<string>();
                    List<bool> isIconValid = new List<bool>();
                    
                    switch (achievementDefinition.displayType)
                    {
                        
                        
                        case TopSeedAchievement.DisplayType.Speed:
                            // The saved speed goes through the same conversion as the description.
                            // A {0} in the progress format id is replaced with the unit name
                            // before the lookup, and then the converted speed is formatted in.
                            animator.SetTrigger(m_ProgressText);
                            m_TriggersStateItem.Add(m_ProgressText);
                            int speed = PlayerHelpers.ConvertSpeedInMphByUserLanguage(data.savedArgInt);
                            
                            m_AchievementTextBodyText.text = I18N.GetFormat(achievementDefinition.progressHeaderLocaFormatId);
                            if (achievementDefinition.progressLocaFormatId != string.Empty)
                            {
                                string locaStringFormatValue = achievementDefinition.progressLocaFormatId;
                                if (locaStringFormatValue.Contains("{0}"))
                                {
                                    PlayerPreferences.SetPlayerSettingsIfNull();
                                    locaStringFormatValue = string.Format(locaStringFormatValue, Game.currentGameState.settings.playerWantMPH ? "MPH" : "KMH");
                                }
                                m_AchievementTextValueText.text = I18N.Format(locaStringFormatValue, speed);
                            }
                            else
                            {
                                // With no progress format id, the bare converted number is shown.
                                m_AchievementTextValueText.text = speed.ToString();
                            }
                            break;
                        case TopSeedAchievement.DisplayType.Tournaments:
                            // Looks up each tournament id from the definition in every tournament
                            // file. Each match is stored at the id's own index, so icons keep the
                            // order of validationArgsString. Scanning stops after a file once the
                            // match count reaches the number of ids.
                            TournamentDefinitionObject[] allTournamentsFiles = Tournaments.GetAllTournaments();
                            List<string> tournamentsIds = new List<string>(achievementDefinition.validationArgsString);
                            if (tournamentsIds.Contains(string.Empty) == true)
                            {
                                Debug.LogError("Check validationArgsString, empty strings " + achievementDefinition.achievementId);
                            }
                            // Slots for ids never found stay null. They are skipped when the icons
                            // are built, so the list shows fewer icons than there are ids.
                            var allDefinitions = new TournamentDefinition[tournamentsIds.Count];
                            int foundDefinitions = 0;
                            foreach (var file in allTournamentsFiles)
                            {
                                foreach (var def in file.definitions)
                                {
                                    for (int i = 0; i < tournamentsIds.Count; i++)
                                    {
                                        if (tournamentsIds[i] == def.tournamentDefinitionId)
                                        {
                                            foundDefinitions++;
                                            
                                            allDefinitions[i] = def;
                                            break;
                                        }
                                    }
                                }
                                if (foundDefinitions == tournamentsIds.Count)
                                {
                                    break;
                                }
                            }
                            // A mismatch is only logged; the icons that were found are still
                            // shown.
                            if (foundDefinitions != tournamentsIds.Count)
                            {
                                string def = string.Empty;
                                foreach (var d in tournamentsIds)
                                {
                                    def += d + " / ";
                                }
                                Debug.LogError(" Problem " + def + " " + foundDefinitions);
                            }

                            for (int i = 0; i < allDefinitions.Length; i++)
                            {
                                if (allDefinitions[i] != null)
                                {
                                    
                                    idIcons.Add(allDefinitions[i].iconId);
                                    // A tournament counts as reached when its id appears in the
                                    // player's saved strings for this achievement.
                                    isIconValid.Add(data.savedArgsString.Contains(allDefinitions[i].tournamentDefinitionId));
                                }
                            }

                             SetListIcons(idIcons, isIconValid, m_ListIconsTournament);
                            m_SavedIconsIDs = idIcons;
                            m_SavedIsValid = isIconValid;
                            m_SavedList = m_ListIconsTournament;

                            animator.SetTrigger(m_ProgressTournament);
                            m_TriggersStateItem.Add(m_ProgressTournament);
                            break;
                        // Shows saved progress against the target and fills the bar from
                        // achievementProgress. For example, savedArgInt 2 with a target of 5
                        // formats 2 and 5. A negative achievementProgress is logged and leaves the
                        // bar fill unchanged.
                        case TopSeedAchievement.DisplayType.Daily:
                            float savedProgress = data.savedArgInt;
                            AchievementData dataBaseData = AchievementsManager.Instance.m_AllAchievements[achievementDefinition.achievementId];
                            // Same target rule as in SetInfosDefinition: a negative definition
                            // value falls back to the manager's daily value.
                            int validation = achievementDefinition.validationArgInt >= 0 ? achievementDefinition.validationArgInt : dataBaseData.dailyValidationArgInt;
                            float totalProgress = validation;
                            m_AchievementProgressBarValueText.text = I18N.Format(achievementDefinition.progressLocaFormatId, savedProgress, totalProgress);
                            if (data.achievementProgress >= 0f)
                            {
                                m_AchievementProgressBarImage.fillAmount = data.achievementProgress;
                            }
                            else
                            {
                                Debug.LogError("Max progress " + achievementDefinition.achievementId + " " + data.achievementProgress);
                            }
                            animator.SetTrigger(m_ProgressBar);
                            m_TriggersStateItem.Add(m_ProgressBar);
                            break;
                        // The header uses a generic text when the definition gives no header id.
                        case TopSeedAchievement.DisplayType.Rank:
                            animator.SetTrigger(m_ProgressRank);
                            m_TriggersStateItem.Add(m_ProgressRank);
                            if (achievementDefinition.progressHeaderLocaFormatId == string.Empty)
                            {
                                m_AchievementRankBodyText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_VALUE_RANK_HEADER_GENERIC");
                            }
                            else
                            {
                                m_AchievementRankBodyText.text = I18N.GetFormat(achievementDefinition.progressHeaderLocaFormatId);
                            }
                            // Keeps the smallest value from GetRankEvolution, with -1 meaning none
                            // yet. For example, 12, 4 and 9 give 4. An empty sequence shows "-1".
                            int rankEvolution = -1;
                            foreach (var i in PlayerHelpers.GetRankEvolution())
                            {
                                if (i < rankEvolution || rankEvolution < 0)
                                {
                                    rankEvolution = i;
                                }
                            }
                            m_AchievementRankValueText.text = rankEvolution.ToString();
                            break;
                        // The header and value formats fall back to generic ids when the
                        // definition leaves them empty.
                        case TopSeedAchievement.DisplayType.Opponents:
                            
                            animator.SetTrigger(m_ProgressOpponent);
                            m_TriggersStateItem.Add(m_ProgressOpponent);

                            string headerFormat = "ID_ACHIEVEMENT_FOOTER_VALUE_FORMAT_OPPONENT_HEADER_GENERIC";
                            if (achievementDefinition.progressHeaderLocaFormatId != string.Empty)
                            {
                                headerFormat = achievementDefinition.progressHeaderLocaFormatId;
                            }
                            string valueFormat = "ID_ACHIEVEMENT_FOOTER_VALUE_FORMAT_OPPONENT_GENERIC";
                            if (achievementDefinition.progressLocaFormatId != string.Empty)
                            {
                                valueFormat = achievementDefinition.progressLocaFormatId;
                            }
                            // With at least three saved strings, the header gets the player's last
                            // name and saved string 0, and the value text gets saved strings 1 and
                            // 2. Otherwise the opponent is looked up from the first validation
                            // string and the value shows 0 and 0. If neither source is available,
                            // both texts keep their previous values.
                            if(data.savedArgsString != null && data.savedArgsString.Count > 2)
                            {
                                m_AchievementOpponentBodyText.text = I18N.Format(headerFormat,Game.currentGameState.playerProfileDB.player.personal.lastName,data.savedArgsString[0]);
                                m_AchievementOpponentValueText.text = I18N.Format(valueFormat, data.savedArgsString[1], data.savedArgsString[2]);
                            }
                            else if(achievementDefinition.validationArgsString.Count > 0)
                            {
                                DataModel.PlayerProfile opponentdByProfileFound = Game.currentGameState.playerProfileDB.GetPlayerProfile(achievementDefinition.validationArgsString[0]);

                                // If the opponent profile is not found, only the value text is
                                // updated and the header keeps its previous text.
                                if (opponentdByProfileFound != null)
                                {
                                    m_AchievementOpponentBodyText.text = I18N.Format(headerFormat, Game.currentGameState.playerProfileDB.player.personal.lastName, opponentdByProfileFound.personal.lastName);
                                }
                                m_AchievementOpponentValueText.text = I18N.Format(valueFormat, 0, 0);
                            }
                            break;
                        // Each non-empty saved string is an icon id shown unlocked, and each empty
                        // one shows the placeholder icon locked.
                        case TopSeedAchievement.DisplayType.Staff:
                            animator.SetTrigger(m_ProgressStaff);
                            m_TriggersStateItem.Add(m_ProgressStaff);
                            foreach (var member in data.savedArgsString)
                            {
                                if (member != string.Empty)
                                {
                                    idIcons.Add(member);
                                    isIconValid.Add(true);
                                }
                                else
                                {
                                    idIcons.Add("ID_ICON_STAFF_MEMBER00");
                                    isIconValid.Add(false);
                                }
                            }
                             // Pads the list to five entries with locked placeholders. For
                             // example, two saved strings, one empty, give one unlocked icon and
                             // four locked placeholders. More than five saved strings are not
                             // trimmed.
                             for (int i = idIcons.Count; i < 5; i++)
                             {
                                idIcons.Add("ID_ICON_STAFF_MEMBER00");
                                isIconValid.Add(false);
                             }

                            SetListIcons(idIcons, isIconValid, m_ListIconsStaff);
                            m_SavedIconsIDs = idIcons;
                            m_SavedIsValid = isIconValid;
                            m_SavedList = m_ListIconsStaff;
                            break;
                        // A category is valid when its name as a string equals one of the saved
                        // strings. Every training icon then gets Unlocked or Locked. These icons
                        // are not saved, so OnEnable does not redraw them.
                        case TopSeedAchievement.DisplayType.Training:
                            animator.SetTrigger(m_ProgressTraining);
                            m_TriggersStateItem.Add(m_ProgressTraining);
                            List<TrainingCategory> catergoriesValid = new List<TrainingCategory>();

                            for (int index = 0; index < data.savedArgsString.Count; index++)
                            {
                                foreach (var icon in m_ListIconsTrainings)
                                {
                                    if (icon.m_ThisCatergory.ToString() == data.savedArgsString[index])
                                    {
                                        catergoriesValid.Add(icon.m_ThisCatergory);
                                        break;
                                    }
                                }
                            }
                            foreach (var icon in m_ListIconsTrainings)
                            {
                                if (catergoriesValid.Contains(icon.m_ThisCatergory))
                                {
                                    icon.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Unlocked);
                                }
                                else
                                {
                                    icon.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Locked);
                                }
                            }
                            break;
                        case TopSeedAchievement.DisplayType.Surface:
                            animator.SetTrigger(m_ProgressSurface);
                            m_TriggersStateItem.Add(m_ProgressSurface);
                            List<string> listSurfaceTexts = new List<string>();
                            // The index runs over validationArgsString, including unmapped
                            // surfaces. savedArgsInt is therefore read by position in the
                            // definition, while icons, texts and validity are appended only for
                            // mapped surfaces, so those three lists stay aligned.
                            for (int index = 0; index < achievementDefinition.validationArgsString.Count; index++)
                            {
                                if (m_DictionnarySurfaceToIcon.ContainsKey(achievementDefinition.validationArgsString[index]))
                                {
                                    idIcons.Add(m_DictionnarySurfaceToIcon[achievementDefinition.validationArgsString[index]]);
                                    
                                    
                                    // A surface is reached when its saved count meets the shared
                                    // target. For example, counts [3, 10] against a target of 5
                                    // show "3/5" locked and "10/5" unlocked. Surfaces with no
                                    // saved count show 0 and stay locked.
                                    if(index < data.savedArgsInt.Count)
                                    {
                                        listSurfaceTexts.Add(I18N.Format(achievementDefinition.progressLocaFormatId, data.savedArgsInt[index], achievementDefinition.validationArgInt));
                                        isIconValid.Add(data.savedArgsInt[index] >= achievementDefinition.validationArgInt);
                                    }
                                    else
                                    {
                                        listSurfaceTexts.Add(I18N.Format(achievementDefinition.progressLocaFormatId, 0, achievementDefinition.validationArgInt));
                                        isIconValid.Add(false);
                                    }
                                    
                                }
                            }
                            
                            SetListIcons(idIcons, isIconValid, m_ListSurfaces, listSurfaceTexts);
                            m_SavedIconsIDs = idIcons;
                            m_SavedIsValid = isIconValid;
                            m_SavedList = m_ListSurfaces;
                            
                            break;
                        case TopSeedAchievement.DisplayType.Reputation:
                            animator.SetTrigger(m_ProgressReputation);
                            m_TriggersStateItem.Add(m_ProgressReputation);
                            // Any sprite that cannot be resolved stays null and is passed to the
                            // display as null.
                            Sprite emptyReput = null;
                            Sprite inProgress = null;
                            Sprite full = null;

                            InGameEventLayoutConfiguration config = InGameEventsManager.Instance.GetInGameEventConfigurationFromAchievementFromConfig(achievementDefinition.achievementId);
                            if (config == null)
                            {
                                Debug.LogError("Cant find achievement reputation " + achievementDefinition.achievementId);
                            }
                            else
                            {
                                if (Sprites.HasSprite(config.eventReputationIconEmpty))
                                {
                                    emptyReput = Sprites.GetSprite(config.eventReputationIconEmpty);
                                }
                                if (Sprites.HasSprite(config.eventReputationIconInProgress))
                                {
                                    inProgress = Sprites.GetSprite(config.eventReputationIconInProgress);
                                }
                                if (Sprites.HasSprite(config.eventReputationIconFull))
                                {
                                    full = Sprites.GetSprite(config.eventReputationIconFull);
                                }
                            }

                                
                            // Reputation is shown on five slots, with savedArgInt read as
                            // hundredths of a slot. Each slot gets what remains, clamped to 0..1,
                            // and then one is subtracted. For example, 250 gives 2.5, so the slots
                            // show 1, 1, 0.5, 0 and 0.
                            int maxReputation = 5;

                            float reputationToDisplay = (float)data.savedArgInt / 100f;

                            for (int repIndex = 0; repIndex < maxReputation; repIndex++)
                            {
                                if (m_ListReputationIcon.GetInstanceAtDataIndex(repIndex).gameObject.activeSelf == false)
                                {
                                    m_ListReputationIcon.GetInstanceAtDataIndex(repIndex).gameObject.SetActive(true);
                                }

                                m_ListReputationIcon.GetInstanceAtDataIndex(repIndex)
                                    .GetComponent<ReputationAchievementDisplay>()
                                    .SetReputation(emptyReput, inProgress, full, Mathf.Clamp(reputationToDisplay,0f, 1f));
                                reputationToDisplay -= 1f;
                                
                            }
                            // Slots past the fifth, up to the list's data count, are hidden.
                            for (int repIndex = maxReputation; repIndex < m_ListReputationIcon.dataCount; repIndex++)
                            {
                                if (m_ListReputationIcon.GetInstanceAtDataIndex(repIndex).gameObject.activeSelf)
                                {
                                    m_ListReputationIcon.GetInstanceAtDataIndex(repIndex).gameObject.SetActive(false);
                                }
                            }
                            
                            break;
                        // Any other display type is only logged, and no progress trigger is fired.
                        default:
                            Debug.LogError("Invalid state " + achievementDefinition.displayType + " " + achievementDefinition.achievementId);
                            break;
                    }

                    // HCReward is the fallback when the reward type matches none of the cases
                    // below.
                    string rewardTypeString = m_HCReward;
                    switch (achievementDefinition.rewardType)
                    {
                        case EffectTypes.HC:
                            rewardTypeString = m_HCReward;
                            break;
                        case EffectTypes.SC:
                            rewardTypeString = m_SCReward;
                            break;
                        case EffectTypes.Drink:
                            rewardTypeString = m_DrinkReward;
                            break;
                        case EffectTypes.UnlimitedEnergy:
                            rewardTypeString = m_UnlimitedEnergy;
                            break;
                        case EffectTypes.Chest:
                        case EffectTypes.ChestRandomFromHigher:
                            rewardTypeString = m_ChestRewardTrigger;
                            break;
                        case EffectTypes.NewModelCurrency:
                            rewardTypeString = m_NewReward;
                            break;
                    }
                    animator.SetTrigger(rewardTypeString);
                    m_TriggersStateItem.Add(rewardTypeString);
                }
            }
        }

        /// <summary>
        /// Credits the cached achievement through the manager, plays the Collect trigger and the
        /// reward sound. Collect is not recorded, so re-enabling the card does not replay it.
        /// Without cached data it only logs.
        /// </summary>
        public void OnClickCollect()
        {
            if (m_CachedData != null)
            {
                AchievementsManager.Instance.CreditAchievement(m_CachedData.achievementId);
                animator.SetTrigger(m_Collect);
                LaunchSound();
            }
            else
            {
                Debug.LogError("Collect me but nothing cached " + gameObject.name);
            }
        }

        /// <summary>
        /// Plays the transition out of the collectable state. It is not recorded, so it is not part
        /// of what OnEnable replays.
        /// </summary>
        public void HasBeenCollected()
        {
            animator.SetTrigger(m_CollectableToCollect);
        }

        /// <summary>
        /// Requires a previously set achievement, because it reads m_CachedData without a check. It
        /// asks the manager for the achievement that follows the collected one and shows it with
        /// fromCollected set to true. If there is none, it logs and redisplays the cached
        /// achievement the same way.
        /// </summary>
        public void SetNewItem()
        {
            string achievementIdToCollect = m_CachedData.achievementId;
           AchievementDataDefinitionContainer container = AchievementsManager.Instance.GetNextAchievementAfterCollect(achievementIdToCollect);
            if (container != null)
            {
                SetAchievementItemStateAndInfos(container.achievementData, container.topSeedAchievementDefinition, true);
            }
            else
            {
                Debug.LogError("No new achievement ?! " + achievementIdToCollect);
                SetAchievementItemStateAndInfos(m_CachedData, m_CachedAchievementDefinition, true);
            }
        }

        /// <summary>
        /// Plays one sound per reward type, using the cached definition. Reward types not listed
        /// here play nothing, and nothing plays when no data is cached.
        /// </summary>
        public void LaunchSound()
        {
            if(m_CachedData == null)
            {
                return;
            }

            switch (m_CachedAchievementDefinition.rewardType)
            {
                case EffectTypes.HC:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_HC");
                    break;
                case EffectTypes.SC:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_SC");
                    break;
                case EffectTypes.Chest:
                case EffectTypes.ChestRandomFromHigher:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_CHEST");
                    break;
                case EffectTypes.Drink:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_DRINK");
                    break;
                case EffectTypes.UnlimitedEnergy:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_UNLIMITED");
                    break;
                case EffectTypes.NewModelCurrency:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_NEW_CURRENCY");
                    break;
            }
        }
    }
}
