using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows a value out of m_MaxValue as the fill of an Image.
    /// </summary>
    public class Meter : ValueViewBase<float>
    {
        [SerializeField]
        private Image m_Fill;

        [SerializeField]
        private float m_MaxValue = 1f;

        public override bool IsActive()
        {
            return base.IsActive() && m_Fill && m_MaxValue > 0f;
        }

        public override void DoPerformUpdate()
        {
            m_Fill.fillAmount = Mathf.Clamp01(value / m_MaxValue);
        }
    }
}
