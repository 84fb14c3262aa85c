using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The definition of an achievement (a config row): its texts and pictures, what the player must
    /// do (the validation group and its target) and the reward.
    /// </summary>
    [Serializable]
    public class TopSeedAchievement
    {
        public enum AchievementType
        {
            Normal,
            Daily,
        }

        /// <summary>
        /// How the card shows the progress.
        /// </summary>
        public enum DisplayType
        {
            Speed,
            Tournaments,
            Daily,
            Rank,
            Opponents,
            Staff,
            Training,
            Surface,
            Reputation,
        }

        /// <summary>
        /// What the game reports progress on (AchievementsManager.RefreshProgress). The values are
        /// kept as numbers: MatchAchievementValidator sends the top-ranked break as 10.
        /// </summary>
        public enum AchievementValidationGroup
        {
            NONE = 0,
            WIN_TIE_KNOCKOUT = 1,
            BREAK = 2,
            SAVE_BREAK = 3,
            SAVE_BREAK_TOP_RANKED = 4,
            LOW_BALL = 5,
            WIN_STRAIGHT_SET = 6,
            BREAK_TOP_RANKED = 10,
        }

        public string achievementId = string.Empty;

        public AchievementType achievementType = AchievementType.Normal;

        public DisplayType displayType = DisplayType.Daily;

        public AchievementValidationGroup validationGroup = AchievementValidationGroup.NONE;

        /// <summary>
        /// The target; negative: the day's target (AchievementData.dailyValidationArgInt).
        /// </summary>
        public int validationArgInt;

        public int validationArgIntSecondary;

        public List<string> validationArgsString = new List<string>();

        public string coverImage = string.Empty;

        public string titleLocaId = string.Empty;

        public string descriptionLocaId = string.Empty;

        public string failedLocaId = string.Empty;

        public string achievedLocaId = string.Empty;

        public string progressHeaderLocaFormatId = string.Empty;

        public string progressLocaFormatId = string.Empty;

        public EffectTypes rewardType = EffectTypes.HC;

        public int rewardValue;

        public string rewardImage = string.Empty;

        public string rewardLocaFormatId = string.Empty;
    }
}
