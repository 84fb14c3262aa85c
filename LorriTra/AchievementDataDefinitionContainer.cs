using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// An achievement's saved state with its definition.
    /// </summary>
    public class AchievementDataDefinitionContainer
    {
        public GameState.AchievementData achievementData;

        public TopSeedAchievement topSeedAchievementDefinition;
    }
}
