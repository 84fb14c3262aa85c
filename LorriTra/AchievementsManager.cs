using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The achievements (GameConfiguration.achievements) and their saved state
    /// (GameState.achievementData). The achievements of one validation group follow one another in
    /// the definitions' order: the first is active from the start, and collecting one activates the
    /// next. Progress is the best value the game has reported for the group.
    /// </summary>
    public class AchievementsManager : MonoBehaviour
    {
        private static AchievementsManager m_Instance = null;

        public static AchievementsManager Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Every achievement's saved state, by achievement id.
        /// </summary>
        public Dictionary<string, GameState.AchievementData> m_AllAchievements = new Dictionary<string, GameState.AchievementData>();

        private void Awake()
        {
            m_Instance = this;
            LoadAchievements();
        }

        /// <summary>
        /// Shows the achievements screen (Google Play Games); onClosed (may be null) is called when
        /// it closes. source tells the screen it was opened from.
        /// </summary>
        public void DisplayAchievementsUI(string source, System.Action onClosed)
        {
            LogManager.DebugLog("AchievementsManager> DisplayAchievementsUI from " + source);
            GooglePlayGames.PlayGames.ShowAchievementsUI(onClosed);
        }

        private void OnDestroy()
        {
            if (m_Instance == this)
            {
                m_Instance = null;
            }
        }

        /// <summary>
        /// Finds each definition's saved state in the game state, adding the missing ones (the
        /// first of each group active). BootGame calls it again once the game is loaded.
        /// </summary>
        public void LoadAchievements()
        {
            m_AllAchievements.Clear();
            if (!Game.currentGameState)
            {
                return;
            }
            HashSet<TopSeedAchievement.AchievementValidationGroup> groupsSeen = new HashSet<TopSeedAchievement.AchievementValidationGroup>();
            foreach (TopSeedAchievement definition in GameConfiguration.achievements)
            {
                bool firstOfGroup = groupsSeen.Add(definition.validationGroup);
                GameState.AchievementData data = Game.currentGameState.achievementData.Find(d => d.achievementId == definition.achievementId);
                if (data == null)
                {
                    data = new GameState.AchievementData()
                    {
                        achievementId = definition.achievementId,
                        achievementActive = firstOfGroup,
                    };
                    Game.currentGameState.achievementData.Add(data);
                }
                m_AllAchievements[definition.achievementId] = data;
            }
        }

        /// <summary>
        /// Reports a value for a validation group: each active achievement of the group that is
        /// neither done nor failed keeps the best value, and is done once it reaches its target.
        /// </summary>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, int value)
        {
            foreach (TopSeedAchievement definition in GameConfiguration.achievements)
            {
                GameState.AchievementData data;
                if (definition.validationGroup != validationGroup || !m_AllAchievements.TryGetValue(definition.achievementId, out data))
                {
                    continue;
                }
                if (!data.achievementActive || data.achievementDone || data.hasFailed || value <= data.savedArgInt)
                {
                    continue;
                }
                int target = GetTarget(definition, data);
                data.savedArgInt = value;
                data.achievementProgress = target > 0 ? Mathf.Clamp01((float)value / target) : 1f;
                data.achievementDone = value >= target;
            }
        }

        /// <summary>
        /// Marks a done achievement not yet collected as collected, gives its reward as the bank
        /// gives the same effect (currency, energy drinks, unlimited-energy matches, the chest whose
        /// icon the reward shows, the day's random chest for the player's rank) and saves the game.
        /// Anything else logs an error and does nothing.
        /// </summary>
        public void CreditAchievement(string achievementId)
        {
            GameState.AchievementData data;
            TopSeedAchievement definition = GetDefinition(achievementId);
            if (definition == null || !m_AllAchievements.TryGetValue(achievementId, out data) || !data.achievementDone || data.achievementRewardCollected)
            {
                Debug.LogError("AchievementsManager: nothing to credit for " + achievementId);
                return;
            }
            data.achievementRewardCollected = true;
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            switch (definition.rewardType)
            {
                case EffectTypes.HC:
                    player.currency.hardCurrency += definition.rewardValue;
                    break;
                case EffectTypes.SC:
                    player.currency.softCurrency += definition.rewardValue;
                    break;
                case EffectTypes.Drink:
                    PlayerHelpers.GetManagedPlayerProfile().inventory.buyEnergyDrink(definition.rewardValue);
                    break;
                case EffectTypes.UnlimitedEnergy:
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditUnlimitedEnergyMatch(definition.rewardValue);
                    break;
                case EffectTypes.Chest:
                    ChestClass chest = System.Array.Find(GameConfiguration.economicsConfigurationObject.chestClasses, c => c.iconId == definition.rewardImage);
                    for (int i = 0; i < Mathf.Max(1, definition.rewardValue); i++)
                    {
                        BankManager.Instance.CreditChest(chest.chestClassId, false, null);
                    }
                    break;
                case EffectTypes.ChestRandomFromHigher:
                    BankManager.Instance.CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(data.dailyAchievementRandomChest, player.gameplay.rank), false, null);
                    break;
                default:
                    Debug.LogWarning("AchievementsManager: reward " + definition.rewardType + " of " + achievementId + " is not credited here");
                    break;
            }
            Game.SaveGameState();
        }

        /// <summary>
        /// After a collect: activates the achievement that follows in the same validation group and
        /// returns it; null when the group has no further achievement.
        /// </summary>
        public AchievementDataDefinitionContainer GetNextAchievementAfterCollect(string achievementId)
        {
            TopSeedAchievement collected = GetDefinition(achievementId);
            if (collected == null)
            {
                return null;
            }
            bool after = false;
            foreach (TopSeedAchievement definition in GameConfiguration.achievements)
            {
                if (definition == collected)
                {
                    after = true;
                }
                else if (after && definition.validationGroup == collected.validationGroup)
                {
                    GameState.AchievementData data = m_AllAchievements[definition.achievementId];
                    data.achievementActive = true;
                    return new AchievementDataDefinitionContainer() { achievementData = data, topSeedAchievementDefinition = definition };
                }
            }
            return null;
        }

        private static TopSeedAchievement GetDefinition(string achievementId)
        {
            foreach (TopSeedAchievement definition in GameConfiguration.achievements)
            {
                if (definition.achievementId == achievementId)
                {
                    return definition;
                }
            }
            return null;
        }

        /// <summary>
        /// The definition's target; a negative one means the day's target.
        /// </summary>
        private static int GetTarget(TopSeedAchievement definition, GameState.AchievementData data)
        {
            return definition.validationArgInt >= 0 ? definition.validationArgInt : data.dailyValidationArgInt;
        }
    }
}
