using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Energy of a player: the full amount, and the curve whose steps tell how tired the player looks.
    /// </summary>
    public class EnergyConfigurationObject : ScriptableObject
    {
        public float baseEnergy = 100f;

        public StepCurve visualImpactCurve = new StepCurve();
    }
}
