/*
 * Draws a player's energy as an animated progress bar. The bar has step separators, a material
 * picked by energy step, an optional marker icon, a preview fill and a value label.
 * DoPerformUpdate reads the profile's energy, adds energyOffset and normalizes by the configured
 * base energy. While a profile is shown, it reschedules itself after the recovery tick delay, so
 * the bar keeps refreshing. When the global language-change event fires, it also updates every
 * active child I18NText; it subscribes in Start and unsubscribes in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    using DataModel;
    using System;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class EnergyBarView : ValueViewBase<PlayerProfile>
    {
        /// <summary>
        /// When set, an energy of 100 or more shows the localized m_MaxFormat text instead of the
        /// number.
        /// </summary>
        [SerializeField]
        private bool activateMaxFormat;

        [SerializeField]
        private Animator m_EnergyProgressBarAnimator;

        [SerializeField]
        private string m_MaxFormat = "ID_MAX_ENERGY_BAR";

        [SerializeField]
        private string m_AnimatorProperty = "Progress";

        [SerializeField]
        private Text m_EnergyValueText;

        [SerializeField]
        private string m_ValueFormat = "{0}";

        /// <summary>
        /// Localized format id used while the profile has unlimited-energy matches; {0} receives
        /// their count.
        /// </summary>
        [SerializeField]
        private string m_UnlimitedEnergyValueId;

        [SerializeField]
        private Image m_EnergyBarImage;

        /// <summary>
        /// Indexed by the energy curve's step index; index 0 never picks a material.
        /// </summary>
        [SerializeField]
        private Material[] m_EnergyBarMaterials = new Material[0];

        [SerializeField]
        private Image m_EnergyBarPreviewImage;

        /// <summary>
        /// Added to the displayed energy for the preview fill only.
        /// </summary>
        public float energyPreviewOffset;

        /// <summary>
        /// Added to the profile's energy before every visual and text use.
        /// </summary>
        public float energyOffset;

        [SerializeField]
        private RectTransform m_StepSeparatorTemplate;

        [SerializeField]
        private RectTransform m_StepSeparatorsContainer;


        [SerializeField]
        private RectTransform m_StaffIcon;

        public override bool IsActive()
        {
            return base.IsActive()
                   && m_EnergyProgressBarAnimator
                   && GameConfiguration.energyConfiguration != null;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Updates right away on enable instead of waiting for a scheduled pass.
            PerformUpdate();
        }

        protected override void Start()
        {
            GlobalEvents.AddListener<String>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
            base.Start();
        }

        protected override void OnDestroy()
        {
            // Pairs with the registration in Start, so the global event keeps no handler for a
            // destroyed view.
            GlobalEvents.RemoveListener<String>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, UpdateAfterLangueChange);
            base.OnDestroy();
        }

        private void UpdateAfterLangueChange(string idNewLanguage)
        {
            if (this != null && transform != null && transform.GetComponentsInChildren<I18NText>() != null)
            {
                foreach (I18NText text in transform.GetComponentsInChildren<I18NText>())
                {
                    if (text != null)
                    {
                        text.PerformUpdate(true);
                    }
                }
            }
        }

        public override void DoPerformUpdate()
        {
            float energyValue = 0f;
            int curveIndex = 0;

            if (value && value.gameplay && GameConfiguration.energyConfiguration != null)
            {
                energyValue = value.gameplay.energy;
                // The step index is evaluated from the raw energy, before energyOffset is added.
                curveIndex = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(energyValue);
                // Rescheduling happens only while a profile with gameplay data is shown, so an
                // empty bar stops refreshing.
                Scheduler.ScheduleAfter(this, GameConfiguration.energyRecoveryConfiguration.delayBetweenRecoveryTics);
            }
            energyValue += energyOffset;

            // A material is picked only for a step index above 0. An index equal to the array
            // length clamps to the last material: with 3 materials, index 3 gives materials[2]. A
            // larger index fails the length test and keeps the current material.
            if (m_EnergyBarImage && m_EnergyBarMaterials.Length >= curveIndex && curveIndex > 0)
            {
                curveIndex = curveIndex >= m_EnergyBarMaterials.Length ? m_EnergyBarMaterials.Length - 1 : curveIndex;
                Material selectedTexture = m_EnergyBarMaterials[curveIndex];
                m_EnergyBarImage.material = selectedTexture;
            }

            // CREATE STEPS
            if (m_StepSeparatorsContainer && m_StepSeparatorTemplate && m_StepSeparatorTemplate.gameObject.activeSelf)
            {
                StepCurve.Step[] energyCurveSteps = GameConfiguration.energyConfiguration.visualImpactCurve.steps;
                for (int i = 0; i < energyCurveSteps.Length; i++)
                {
                    // INSTANTIATE
                    RectTransform newStep = (RectTransform)Instantiate(m_StepSeparatorTemplate);

                    // MAKE SURE OF POSITION
                    newStep.anchorMin = new Vector2(energyCurveSteps[i].inputValue * 0.01f, newStep.anchorMin.y);
                    newStep.anchorMax = new Vector2(energyCurveSteps[i].inputValue * 0.01f, newStep.anchorMax.y);

                    //DEFINE PARENT
                    newStep.SetParent(m_StepSeparatorsContainer, false);
                }

                // HIDE TEMPLATE
                m_StepSeparatorTemplate.gameObject.SetActive(false);
            }

            // A base energy of 0 falls back to 1, which avoids a division by zero.
            float energyMaxValue = GameConfiguration.energyConfiguration.baseEnergy != 0 ? GameConfiguration.energyConfiguration.baseEnergy : 1;

            if (m_EnergyProgressBarAnimator && m_EnergyProgressBarAnimator.isInitialized)
            {
                // The progress is the energy fraction, for example 75 of 100 gives 0.75; it is not
                // clamped.
                m_EnergyProgressBarAnimator.SetFloat(m_AnimatorProperty, energyValue / energyMaxValue);

                if (m_StaffIcon != null)
                {
                    // Centers the icon on the edge of the fill: the bar width times the fraction,
                    // minus half the icon width.
                    m_StaffIcon.anchoredPosition = new Vector2(GetComponent<RectTransform>().rect.size.x * energyValue / energyMaxValue - m_StaffIcon.rect.size.x / 2, m_StaffIcon.anchoredPosition.y);
                }
            }

            if (m_EnergyValueText)
            {
                string valueText = string.Empty;

                // The unlimited-energy text takes precedence over the numeric format.
                if (value && value.gameplay && this.value.gameplay.unlimitedEnergyMatches > 0)
                {
                    if (!string.IsNullOrEmpty(m_UnlimitedEnergyValueId))
                    {
                        valueText = string.Format(I18N.GetFormat(m_UnlimitedEnergyValueId), value.gameplay.unlimitedEnergyMatches);
                    }
                }
                else
                {
                    valueText = !string.IsNullOrEmpty(m_ValueFormat) ?
                        string.Format(m_ValueFormat, energyValue) : string.Empty;
                }

                // The threshold is the literal 100, not the configured base energy, and it also
                // overrides the unlimited-energy text.
                if (activateMaxFormat && energyValue >= 100)
                {
                    m_EnergyValueText.text = I18N.Format(m_MaxFormat);
                }
                else
                {
                    m_EnergyValueText.text = valueText;
                }
            }

            if (m_EnergyBarPreviewImage)
            {
                // The preview fill adds energyPreviewOffset on top of the shifted energy, using
                // the same divisor.
                m_EnergyBarPreviewImage.fillAmount = (energyValue + energyPreviewOffset) / energyMaxValue;
            }
        }
    }

}
