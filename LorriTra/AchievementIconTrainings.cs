using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// One training-category icon of an achievement card; its object's LateUpdateAnimatorTrigger
    /// shows it locked or unlocked.
    /// </summary>
    public class AchievementIconTrainings : MonoBehaviour
    {
        public DataModel.TrainingCategory m_ThisCatergory;
    }
}
