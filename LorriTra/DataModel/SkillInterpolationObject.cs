using System;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Skill value of a computer player by rank: rows sorted by rank (1 = best); between two rows the
    /// value is interpolated linearly, outside them the nearest row's value holds.
    /// </summary>
    public class SkillInterpolationObject : ScriptableObject
    {
        [Serializable]
        public class RankSkill
        {
            public int rank;
            public int value;
        }

        [SerializeField]
        private RankSkill[] m_Definitions = new RankSkill[] { };

        public RankSkill[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// With rows (1, 90) and (101, 40), rank 51 gives 65. No rows give 0.
        /// </summary>
        public float GetSkillValue(int rank)
        {
            if (m_Definitions.Length == 0)
            {
                return 0f;
            }
            if (rank <= m_Definitions[0].rank)
            {
                return m_Definitions[0].value;
            }
            for (int i = 1; i < m_Definitions.Length; i++)
            {
                RankSkill upper = m_Definitions[i - 1];
                RankSkill lower = m_Definitions[i];
                if (rank <= lower.rank)
                {
                    float t = (float)(rank - upper.rank) / (lower.rank - upper.rank);
                    return upper.value + (lower.value - upper.value) * t;
                }
            }
            return m_Definitions[m_Definitions.Length - 1].value;
        }

        /// <summary>
        /// The skills of a computer player of that rank: every skill at the interpolated value
        /// (rounded). The three flags change nothing here: the table holds one value a rank.
        /// </summary>
        public Skills CreateSkillFor(int rank, bool forMatch, bool withVariation, bool isSpecialNPC)
        {
            Skills skills = new Skills();
            int value = Mathf.RoundToInt(GetSkillValue(rank));
            foreach (SkillType skillType in Enum.GetValues(typeof(SkillType)))
            {
                skills.values.Add(new InitialPlayerParameters.SkillValue() { skillType = skillType, value = value });
            }
            return skills;
        }
    }
}
