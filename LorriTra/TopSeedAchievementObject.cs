using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The achievements' definitions, in the order each validation group's achievements follow one
    /// another.
    /// </summary>
    public class TopSeedAchievementObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.TopSeedAchievement[] m_Definitions = new DataModel.TopSeedAchievement[] { };

        public DataModel.TopSeedAchievement[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
