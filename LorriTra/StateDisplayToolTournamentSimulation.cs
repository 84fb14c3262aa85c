/*
 * Two overloads format a list into the three texts: floats show every figure with one decimal,
 * while ints keep min and max whole and give only the average one decimal.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Simulation tool: the spread of a value (tennis levels or ranks) over a round's players: its
    /// minimum, average and maximum ("-" for none).
    /// </summary>
    public class StateDisplayToolTournamentSimulation : MonoBehaviour
    {
        [SerializeField]
        private Text m_Min;

        [SerializeField]
        private Text m_Average;

        [SerializeField]
        private Text m_Max;

        public void SetValues(List<float> values)
        {
            // Returns early because LINQ's Min, Max and Average throw on an empty sequence.
            if (values.Count == 0)
            {
                SetTexts("-", "-", "-");
                return;
            }
            SetTexts(values.Min().ToString("0.0"), values.Average().ToString("0.0"), values.Max().ToString("0.0"));
        }

        public void SetValues(List<int> values)
        {
            if (values.Count == 0)
            {
                SetTexts("-", "-", "-");
                return;
            }
            // With the values 3 and 4, this shows 3, 3.5 and 4.
            SetTexts(values.Min().ToString(), values.Average().ToString("0.0"), values.Max().ToString());
        }

        /// <summary>
        /// Both overloads end here, so each call writes all three texts together.
        /// </summary>
        private void SetTexts(string min, string average, string max)
        {
            m_Min.text = min;
            m_Average.text = average;
            m_Max.text = max;
        }
    }
}
