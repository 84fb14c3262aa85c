using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// How much a computer opponent's tennis level is moved, in percent of its own level, by how far
    /// (in percent of the player's level) it is from the player's.
    /// </summary>
    public class AutoBalancingAITennisLevelObject : ScriptableObject
    {
        [Serializable]
        public class AutoBalancingAITennisLevel
        {
            public float minDifference;
            public float maxDifference;
            public float modifier;
        }

        [SerializeField]
        private AutoBalancingAITennisLevel[] m_Definitions = new AutoBalancingAITennisLevel[] { };

        /// <summary>
        /// The modifier of the first row with minDifference &lt;= difference &lt; maxDifference; 0 when none.
        /// </summary>
        public float GetAutoBalancingAITennisLevelForDifference(float difference)
        {
            foreach (AutoBalancingAITennisLevel row in m_Definitions)
            {
                if (difference >= row.minDifference && difference < row.maxDifference)
                {
                    return row.modifier;
                }
            }
            return 0f;
        }
    }
}
