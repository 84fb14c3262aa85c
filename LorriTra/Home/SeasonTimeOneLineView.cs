using LorriTra.UI;
using UnityEngine;

namespace LorriTra.Home
{
    /// <summary>
    /// One line telling a point of the career's calendar: its text's format gets the season number
    /// as argument 0 and the week number as argument 1.
    /// </summary>
    [RequireComponent(typeof(I18NText))]
    public class SeasonTimeOneLineView : MonoBehaviour
    {
        private int m_SeasonNumber;
        private int m_WeekNumber;

        public int seasonNumber
        {
            get
            {
                return m_SeasonNumber;
            }
            set
            {
                m_SeasonNumber = value;
                I18NText text = GetComponent<I18NText>();
                text.arg0 = value;
                text.ScheduleUpdate();
            }
        }

        public int weekNumber
        {
            get
            {
                return m_WeekNumber;
            }
            set
            {
                m_WeekNumber = value;
                I18NText text = GetComponent<I18NText>();
                text.arg1 = value;
                text.ScheduleUpdate();
            }
        }
    }
}
