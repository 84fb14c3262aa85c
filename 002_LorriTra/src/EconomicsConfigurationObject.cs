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
        /// One step of a chest family: players ranked rankMax or better (a lower number) get that
        /// chest class.
        /// </summary>
        [Serializable]
        public class ChestByRank
        {
            public string chestFamilyId;
            public int rankMax;
            public string chestClassId;
        }

        [SerializeField]
        private ExperienceLevel[] m_ExperienceLevels = new ExperienceLevel[] { };

        [SerializeField]
        private DataModel.ChestClass[] m_ChestClasses = new DataModel.ChestClass[] { };

        [SerializeField]
        private ChestByRank[] m_ChestsByRank = new ChestByRank[] { };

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

        public DataModel.ChestClass[] chestClasses
        {
            get
            {
                return m_ChestClasses;
            }
        }

        /// <summary>
        /// The chest class a chest id gives at that rank: for a chest family, the class of its
        /// step with the smallest rankMax the rank reaches (the last step past them all, and for an
        /// unranked player, rank 0); any other id is a chest class id already and is given back.
        /// </summary>
        public string GetChestIDAfterRank(string itemId, int rank)
        {
            ChestByRank chosen = null;
            ChestByRank last = null;
            foreach (ChestByRank row in m_ChestsByRank)
            {
                if (row.chestFamilyId != itemId)
                {
                    continue;
                }
                if (last == null || row.rankMax > last.rankMax)
                {
                    last = row;
                }
                if (rank > 0 && rank <= row.rankMax && (chosen == null || row.rankMax < chosen.rankMax))
                {
                    chosen = row;
                }
            }
            if (chosen == null)
            {
                chosen = last;
            }
            return chosen != null ? chosen.chestClassId : itemId;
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
    }
}
