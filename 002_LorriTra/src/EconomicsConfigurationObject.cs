using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The experience table and the price of speeding up in hard currency. Experience is counted in
    /// total: a level's requiredExperience is the total experience needed to leave that level.
    /// </summary>
    public class EconomicsConfigurationObject : ScriptableObject
    {
        [Serializable]
        public class ExperienceLevel
        {
            public int level;
            public int requiredExperience;
            public int softCurrencyReward;
            public int hardCurrencyReward;
        }

        /// <summary>
        /// The chest that a chest id gives to players ranked rank or better (a smaller number).
        /// </summary>
        [Serializable]
        public class RankedChest
        {
            public string baseChestId;
            public int rank;
            public string chestClassId;
        }

        [SerializeField]
        private ExperienceLevel[] m_ExperienceLevels = new ExperienceLevel[] { };

        /// <summary>
        /// Hard currency for one hour of hiring or training time skipped.
        /// </summary>
        public float speedUpHardCurrencyPerHour = 10f;

        public ExperienceLevel[] experienceLevels
        {
            get
            {
                return m_ExperienceLevels;
            }
        }

        [SerializeField]
        private DataModel.ChestClass[] m_ChestClasses = new DataModel.ChestClass[] { };

        [SerializeField]
        private RankedChest[] m_RankedChests = new RankedChest[] { };

        public DataModel.ChestClass[] chestClasses
        {
            get
            {
                return m_ChestClasses;
            }
        }

        /// <summary>
        /// The row of a level; null past the last level.
        /// </summary>
        public ExperienceLevel GetExperienceLevel(int level)
        {
            foreach (ExperienceLevel row in m_ExperienceLevels)
            {
                if (row.level == level)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Experience still missing, from currentExperience, to leave the given level (never below 0);
        /// -1 when the level is the last.
        /// </summary>
        public int CalculateExperienceRequiredToLevelUp(int level, int currentExperience)
        {
            ExperienceLevel row = GetExperienceLevel(level);
            if (row == null)
            {
                return -1;
            }
            return Math.Max(0, row.requiredExperience - currentExperience);
        }

        /// <summary>
        /// Hard currency to skip the given seconds: rounded up to a whole coin, 0 when nothing is left.
        /// </summary>
        public int CalculateSpeedUpCost(double remainingSeconds)
        {
            if (remainingSeconds <= 0)
            {
                return 0;
            }
            return (int)Math.Ceiling(remainingSeconds / 3600.0 * speedUpHardCurrencyPerHour);
        }

        /// <summary>
        /// The chest a chest id gives at a rank: of its ranked chests, the one of the best rank the
        /// player still reaches; the id itself when it has none the player reaches.
        /// </summary>
        public string GetChestIDAfterRank(string chestId, int rank)
        {
            RankedChest found = null;
            foreach (RankedChest rankedChest in m_RankedChests)
            {
                if (rankedChest.baseChestId == chestId && rank <= rankedChest.rank && (found == null || rankedChest.rank < found.rank))
                {
                    found = rankedChest;
                }
            }
            return found != null ? found.chestClassId : chestId;
        }
    }
}
