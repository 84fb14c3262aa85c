using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The trainings, one row a level of a training type.
    /// </summary>
    public class TrainingClassObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.TrainingClass[] m_Definitions = new DataModel.TrainingClass[] { };

        public DataModel.TrainingClass[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
