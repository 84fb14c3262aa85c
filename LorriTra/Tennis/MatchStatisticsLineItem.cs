using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// One line of the end-of-match statistics table: the statistic's label, the two players'
    /// values, and the first player's share as the fill of m_Percent; an even line shows
    /// m_EvenBackground.
    /// </summary>
    public class MatchStatisticsLineItem : MonoBehaviour, IListItem
    {
        [SerializeField]
        private Text m_Label;

        [SerializeField]
        private Text m_1stPlayerValue;

        [SerializeField]
        private Text m_2ndPlayerValue;

        [SerializeField]
        private Image m_Percent;

        [SerializeField]
        private GameObject m_EvenBackground;

        /// <summary>
        /// The line, as the table hands it (a MatchPlayerStatisticsTable._LineData).
        /// </summary>
        public object data
        {
            set
            {
                MatchPlayerStatisticsTable._LineData line = (MatchPlayerStatisticsTable._LineData)value;
                m_Label.text = line.label;
                m_1stPlayerValue.text = line._1stPlayerValue;
                m_2ndPlayerValue.text = line._2ndPlayerValue;
                m_Percent.fillAmount = line.percent;
            }
        }

        public bool isEven
        {
            set
            {
                if (m_EvenBackground)
                {
                    m_EvenBackground.SetActive(value);
                }
            }
        }
    }
}
