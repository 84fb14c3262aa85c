/*
 * Holds save-related tuning imported from a CSV named SaveParameters into a ScriptableObject.
 * SaveParametersObject wraps one SaveParameters and exposes it read-only. Its single value is the
 * minimum feedback duration in seconds.
 */
using UnityEngine;

namespace LorriTra
{
    public class SaveParametersObject : ScriptableObject
    {
        [CSVImporter("SaveParameters")]
        [SerializeField]
        private SaveParameters m_Definition = new SaveParameters();

        public SaveParameters definition { get { return m_Definition; } }
    }

    [System.Serializable]
    public class SaveParameters
    {
        [SerializeField]
        private float _numberOfSecondsFeedbackMinimum;

        public float numberOfSecondsFeedbackMinimum
        {
            get { return _numberOfSecondsFeedbackMinimum; }
        }
    }
}
