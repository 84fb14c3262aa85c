using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The match simulation speeds the player may choose from, and the text that explains them.
    /// </summary>
    public class MatchSimulationSpeedChoiceObject : ScriptableObject
    {
        [SerializeField]
        private float[] m_Speeds = new float[0];

        [SerializeField]
        private string m_DetailTextId = string.Empty;

        public float[] speeds
        {
            get
            {
                return m_Speeds;
            }
        }

        public string detailTextId
        {
            get
            {
                return m_DetailTextId;
            }
        }
    }
}
