using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Energy recovery: the seconds between two recovery tics.
    /// </summary>
    public class EnergyRecoveryConfigurationObject : ScriptableObject
    {
        public float delayBetweenRecoveryTics = 60f;
    }
}
