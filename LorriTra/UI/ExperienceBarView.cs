/*
 * Shows experience progress within the current level step as an animated bar plus two numbers. It
 * updates on enable and in each DoPerformUpdate, and all values stay 0 when no profile with
 * currency data is shown.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    using DataModel;

    public class ExperienceBarView : ValueViewBase<PlayerProfile>
    {
        [SerializeField]
        private Animator m_ExperienceProgressBarAnimator;

        [SerializeField]
        private string m_ExperienceProgressBarAnimatorProperty = "Progress";

        [SerializeField]
        private Text m_ExperienceValueText;

        [SerializeField]
        private string m_ExperienceValueFormat = "{0:F0}";

        [SerializeField]
        private Text m_ExperienceRequiredForNextLevelValueText;

        public override bool IsActive()
        {
            return base.IsActive()
                   && m_ExperienceProgressBarAnimator
                   && !string.IsNullOrEmpty(m_ExperienceProgressBarAnimatorProperty);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            PerformUpdate();
        }

        public override void DoPerformUpdate()
        {
            float percent = 0f;
            float currentExperience = 0f;
            float totalExperienceNeeded = 0f;
            float requiredExperienceNeeded = 0f;
            float requiredExperienceCurrent = 0f;

            if (value && value.currency)
            {
                currentExperience = value.currency.experience;
                totalExperienceNeeded = Economics.GetRequiredExperienceToLevelUp(value);
                requiredExperienceNeeded = Economics.GetRequiredExperienceToNextLevelUpStep(value);

                // The current experience cancels out, leaving the step requirement minus
                // totalExperienceNeeded. A 500-point step with totalExperienceNeeded of 200 gives
                // 300, for a fraction of 0.6.
                float diff = totalExperienceNeeded + currentExperience - requiredExperienceNeeded;
                requiredExperienceCurrent = currentExperience - diff;
                
                // A total of 0 or less shows a full bar, except -1, which the next line turns into
                // an empty bar.
                percent = (totalExperienceNeeded > 0) ? (requiredExperienceCurrent / requiredExperienceNeeded) : 1f;
                
                percent = totalExperienceNeeded == -1 ? 0 : percent;
            }
            
            if (m_ExperienceProgressBarAnimator)
            {
                m_ExperienceProgressBarAnimator.SetFloat(m_ExperienceProgressBarAnimatorProperty, percent);
            }
            
            if (m_ExperienceValueText)
            {
                // Both labels use the same format, and F0 drops the decimals, so 300.4 shows as
                // 300.
                m_ExperienceValueText.text = string.Format(m_ExperienceValueFormat, requiredExperienceCurrent);
            }

            if (m_ExperienceRequiredForNextLevelValueText)
            {
                m_ExperienceRequiredForNextLevelValueText.text = string.Format(m_ExperienceValueFormat, requiredExperienceNeeded);
            }
        }
    }
}
