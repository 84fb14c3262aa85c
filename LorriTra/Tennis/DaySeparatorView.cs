using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// The header of one group-stage day in the bracket: "Day n" (n from 1), highlighted on the
    /// day being played.
    /// </summary>
    public class DaySeparatorView : MonoBehaviour
    {
        [SerializeField]
        private Text m_DayText;

        [SerializeField]
        private string m_DayFormatLocalizationID = "ID_TOURNAMENT_GROUP_DAY";

        [SerializeField]
        private Animator m_Animator;

        [SerializeField]
        private string m_AnimatorBoolProperty_IsCurrentDay = "IsCurrentDay";

        /// <summary>
        /// day counts from 0.
        /// </summary>
        public void SetTextAndCurrentDay(int day, bool isCurrentDay)
        {
            m_DayText.text = I18N.Format(m_DayFormatLocalizationID, day + 1);
            if (m_Animator)
            {
                m_Animator.SetBool(m_AnimatorBoolProperty_IsCurrentDay, isCurrentDay);
            }
        }
    }
}
