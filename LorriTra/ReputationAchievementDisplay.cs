using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// One reputation icon of an achievement card, filled from 0 to 1.
    /// </summary>
    public class ReputationAchievementDisplay : MonoBehaviour
    {
        [SerializeField]
        private Image m_Icon;

        /// <summary>
        /// Shows the empty sprite at 0, the full one at 1 and the in-progress one between,
        /// with the image filled by that amount.
        /// </summary>
        public void SetReputation(Sprite empty, Sprite inProgress, Sprite full, float fill)
        {
            if (fill <= 0f)
            {
                m_Icon.sprite = empty;
            }
            else if (fill >= 1f)
            {
                m_Icon.sprite = full;
            }
            else
            {
                m_Icon.sprite = inProgress;
            }
            m_Icon.fillAmount = fill;
        }
    }
}
