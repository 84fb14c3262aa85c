namespace LorriTra
{
    /// <summary>
    /// Experience levels from the experience table of the economics configuration.
    /// </summary>
    public static class Economics
    {
        /// <summary>
        /// Experience still missing to leave the profile's level (0 = it can level up); -1 at the last level.
        /// </summary>
        public static float GetRequiredExperienceToLevelUp(DataModel.PlayerProfile profile)
        {
            return GameConfiguration.economicsConfigurationObject.CalculateExperienceRequiredToLevelUp(profile.currency.experienceLevel, profile.currency.experience);
        }

        /// <summary>
        /// Size of the profile's level in experience: what leaving it needs in total, less what
        /// leaving the level below needed; -1 at the last level.
        /// </summary>
        public static float GetRequiredExperienceToNextLevelUpStep(DataModel.PlayerProfile profile)
        {
            EconomicsConfigurationObject economics = GameConfiguration.economicsConfigurationObject;
            EconomicsConfigurationObject.ExperienceLevel level = economics.GetExperienceLevel(profile.currency.experienceLevel);
            if (level == null)
            {
                return -1;
            }
            EconomicsConfigurationObject.ExperienceLevel previous = economics.GetExperienceLevel(profile.currency.experienceLevel - 1);
            return level.requiredExperience - (previous != null ? previous.requiredExperience : 0);
        }

        public static bool CanLevelUp(DataModel.PlayerProfile profile)
        {
            return GetRequiredExperienceToLevelUp(profile) == 0;
        }

        /// <summary>
        /// Raises the level by one and credits the level's rewards; the earnings are returned and
        /// kept in the profile's level-up earnings. Nothing happens (null) when it can't level up.
        /// </summary>
        public static DataModel.PlayerProfile.PlayerEarning LevelUp(DataModel.PlayerProfile profile)
        {
            if (!CanLevelUp(profile))
            {
                return null;
            }
            EconomicsConfigurationObject.ExperienceLevel level = GameConfiguration.economicsConfigurationObject.GetExperienceLevel(profile.currency.experienceLevel);
            DataModel.PlayerProfile.PlayerEarning earnings = new DataModel.PlayerProfile.PlayerEarning();
            earnings.SetSoftCurrency(level.softCurrencyReward).SetHardCurrency(level.hardCurrencyReward);
            profile.currency.softCurrency += level.softCurrencyReward;
            profile.currency.hardCurrency += level.hardCurrencyReward;
            profile.currency.experienceLevel += 1;
            DataModel.PlayerProfile.CurrencyState.LevelUpEarning levelUp = new DataModel.PlayerProfile.CurrencyState.LevelUpEarning();
            levelUp.level = profile.currency.experienceLevel;
            levelUp.earnings = earnings;
            profile.currency.levelupEarnings.Add(levelUp);
            return earnings;
        }
    }
}
