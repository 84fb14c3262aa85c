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
        /// A rank-specific chest: below or at maxRank (from the best rank, 1) the base chest is
        /// replaced by chestId.
        /// </summary>
        [Serializable]
        public class ChestAfterRank
        {
            public string baseChestId;
            public int maxRank;
            public string chestId;
        }

        [SerializeField]
        private DataModel.ChestClass[] m_ChestClasses = new DataModel.ChestClass[] { };

        [SerializeField]
        private ChestAfterRank[] m_ChestsAfterRank = new ChestAfterRank[] { };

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
        /// The configured chests.
        /// </summary>
        public DataModel.ChestClass[] chestClasses
        {
            get
            {
                return m_ChestClasses;
            }
        }

        /// <summary>
        /// The chest that replaces the base chest at that rank: the row of that base chest with the
        /// smallest maxRank not below the rank; the base chest itself when none fits.
        /// </summary>
        public string GetChestIDAfterRank(string baseChestId, int rank)
        {
            ChestAfterRank best = null;
            foreach (ChestAfterRank row in m_ChestsAfterRank)
            {
                if (row.baseChestId == baseChestId && rank <= row.maxRank && (best == null || row.maxRank < best.maxRank))
                {
                    best = row;
                }
            }
            return best != null ? best.chestId : baseChestId;
        }
    }
}
