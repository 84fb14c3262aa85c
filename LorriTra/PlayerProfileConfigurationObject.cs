using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Configuration of player profiles: the skill value that counts as a tennis level of 100.
    /// </summary>
    public class PlayerProfileConfigurationObject : ScriptableObject
    {
        public float maxSkillValue = 100f;
    }
}
