namespace LorriTra
{
    /// <summary>
    /// A tennis level is the mean of skill values; in percent, that mean against the profile
    /// configuration's maxSkillValue.
    /// </summary>
    public static class TennisLevel
    {
        public static float Calculate(DataModel.Skills skills, bool inPercent)
        {
            if (skills.values.Count == 0)
            {
                return 0f;
            }
            float total = 0f;
            foreach (DataModel.InitialPlayerParameters.SkillValue skill in skills.values)
            {
                total += skill.value;
            }
            return ToLevel(total / skills.values.Count, inPercent);
        }

        /// <summary>
        /// The level of a computer player of that rank, from the interpolated skill value.
        /// </summary>
        public static float CalculateFromRankSkillsInterpolation(DataModel.SkillInterpolationObject skillInterpolation, int rank, bool inPercent)
        {
            return ToLevel(skillInterpolation.GetSkillValue(rank), inPercent);
        }

        private static float ToLevel(float skillValue, bool inPercent)
        {
            return inPercent ? skillValue * 100f / GameConfiguration.playerProfileConfiguration.maxSkillValue : skillValue;
        }
    }
}
