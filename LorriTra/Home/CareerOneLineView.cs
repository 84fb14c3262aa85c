using LorriTra.UI;
using UnityEngine;

namespace LorriTra.Home
{
    /// <summary>
    /// One line telling which career it is: its text's format gets the career number as argument 0.
    /// </summary>
    [RequireComponent(typeof(I18NText))]
    public class CareerOneLineView : MonoBehaviour
    {
        private int m_CareerNumber;

        public int careerNumber
        {
            get
            {
                return m_CareerNumber;
            }
            set
            {
                m_CareerNumber = value;
                I18NText text = GetComponent<I18NText>();
                text.arg0 = value;
                text.ScheduleUpdate();
            }
        }
    }
}
