/*
 * Fills an info panel for one grinding opponent: surface icon and name, effort icon and text, win
 * and loss soft-currency rewards, XP, tactics availability and a special-match animator state.
 * Each effort-dependent value is read from GameConfiguration.grindingEnergyUsage at the opponent's
 * EnergyLossIndex. There a grindingType of 0 is treated as a normal match and any other value as a
 * one-match deal. The refresh also keeps PersistentData's LastGrindingOpponent list in step: a
 * deal's opponent id is added, with a sound, the first time it is shown, and a normal match
 * removes the id.
 */
using LorriTra._Scheduler;
using LorriTra;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    public class PlayerGrindingAdditionalInfos : ValueViewBase<PersistentData.GrindingOpponent>
    {
        [SerializeField]
        private Text m_TrainingSurfaceText;
        [SerializeField]
        private Text m_EffortText;
        [SerializeField]
        private Text m_VictorySCText;
        [SerializeField]
        private Text m_DefeatSCText;
        [SerializeField]
        private Text m_XPText;
        [SerializeField]
        private Text m_TacticsText;

        [SerializeField]
        private Image m_SurfaceIcon;
        [SerializeField]
        private Image m_EffortIcon;

        [SerializeField]
        private Text m_SpecialMatchText;
        [SerializeField]
        private Animator m_SpecialMatchAnimator;

        /// <summary>
        /// Indexed by EnergyLossIndex, like m_EffortIconSpriteNames. If a list is too short for the
        /// index, that text or icon is left unchanged.
        /// </summary>
        [SerializeField]
        private List<string> m_EffortTextI18NFormat = new List<string>();
        [SerializeField]
        private string m_VictorySCI18NFormat = string.Empty;
        [SerializeField]
        private string m_DefeatSCI18NFormat = string.Empty;
        [SerializeField]
        private string m_XPI18NFormat = string.Empty;
        [SerializeField]
        private string m_TacticsI18NFormatIfUsed = string.Empty;
        [SerializeField]
        private string m_TacticsI18NFormatIfNotUsed = string.Empty;

        [SerializeField]
        private List<string> m_EffortIconSpriteNames = new List<string>();

        [SerializeField]
        private string m_SpecialMatchI18NId = string.Empty;
        [SerializeField]
        private string m_SpecialTrigger = "SpecialMatch";
        [SerializeField]
        private string m_NoSpecialTrigger = "NoSpecialMatch";
        [SerializeField]
        private string m_SpecialMatchBonusScTrigger = "SpecialMatchBonusSc";

        /// <summary>
        /// Chooses the detail surface icon set instead of the grinding-list set.
        /// </summary>
        [SerializeField]
        private bool m_Details = false;

        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            PersistentData.GrindingOpponent gValue = value;

            // The sound plays only when the deal opponent is not yet in the list. Showing a normal
            // match for that id removes it, so a later deal for the same opponent plays the sound
            // again.
            if (!PersistentData.Instance.LastGrindingOpponent.Contains(value.OpponentProfile.id.id) && GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingType != 0)
            {
                PersistentData.Instance.LastGrindingOpponent.Add(value.OpponentProfile.id.id);
                LorriTra.Audio.Play("ID_AUDIO_GRINDING_DETAILS_ONE_MATCH_DEAL");
            }
            else if (GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingType == 0)
            {
                PersistentData.Instance.LastGrindingOpponent.Remove(value.OpponentProfile.id.id);
            }

            if (m_SurfaceIcon)
            {
                // Cleared first, so a missing sprite leaves the icon blank instead of showing the
                // previous opponent's surface.
                m_SurfaceIcon.sprite = null;

                string spriteId = string.Empty;

                if (m_Details)
                {
                    spriteId = PlayerHelpers.GetSurfaceIcon(gValue.TrainingSurfaceId);
                }
                else
                {
                    spriteId = PlayerHelpers.GetSurfaceIconGrinding(gValue.TrainingSurfaceId);
                }

                if (m_SurfaceIcon != null)
                {
                    Sprite sprite = Sprites.GetSprite(spriteId);
                    if (sprite != null)
                    {
                        m_SurfaceIcon.sprite = sprite;
                    }
                }
            }

            if (m_EffortIcon && m_EffortIconSpriteNames.Count > gValue.EnergyLossIndex)
            {
                m_EffortIcon.sprite = LorriTra.Sprites.GetSprite(m_EffortIconSpriteNames[gValue.EnergyLossIndex]);
            }

            if (m_TrainingSurfaceText)
            {
                m_TrainingSurfaceText.text = I18N.GetFormat(gValue.TrainingSurfaceId);
            }

            if (m_EffortText && m_EffortTextI18NFormat.Count > gValue.EnergyLossIndex)
            {
                // The loss factor is a fraction shown as a rounded percent. For example, 0.25 is
                // shown as 25.
                m_EffortText.text = I18N.Format(m_EffortTextI18NFormat[gValue.EnergyLossIndex], Util.Round(GameConfiguration.grindingEnergyUsage[gValue.EnergyLossIndex].grindingEnergyLossFactor * 100));
            }

            // A multiplier applied to both soft-currency rewards and passed unrounded. A reward of
            // 100 with a bonus of 1.5 shows 150.
            float scBonus = CommunityGiftManager.Instance.GetMatchScBonus();

            if (m_VictorySCText)
            {
                m_VictorySCText.text = I18N.Format(m_VictorySCI18NFormat, gValue.RewardVictorySC * scBonus);
            }

            if (m_DefeatSCText)
            {
                m_DefeatSCText.text = I18N.Format(m_DefeatSCI18NFormat, gValue.RewardDefeatSC * scBonus);
            }

            if (m_XPText)
            {
                m_XPText.text = I18N.Format(m_XPI18NFormat, gValue.RewardXP);
            }

            if(m_TacticsText)
            {
                // && binds tighter than ||. The "used" text appears for a deal when the
                // one-match-deal flag is 1, or for a normal match when the normal-match flag is 1.
                // Only the first tactics definition is consulted.
                if (GameConfiguration.grindingEnergyUsage[gValue.EnergyLossIndex].grindingType != 0 && GameConfiguration.grindingTactics.definitions[0].grindingTacticsUseOneMatchDeal == 1 ||
                    GameConfiguration.grindingEnergyUsage[gValue.EnergyLossIndex].grindingType == 0 && GameConfiguration.grindingTactics.definitions[0].grindingTacticsUseNormaMatch == 1)
                {
                    m_TacticsText.text = I18N.GetFormat(m_TacticsI18NFormatIfUsed);
                }
                else
                {
                    m_TacticsText.text = I18N.GetFormat(m_TacticsI18NFormatIfNotUsed);
                }
            }

            if (GameConfiguration.grindingEnergyUsage == null)
                return;

            if (m_SpecialMatchAnimator && !string.IsNullOrEmpty(m_SpecialTrigger))
            {
                // All three triggers are reset before one is set, so a trigger left pending by the
                // previous opponent cannot fire alongside the new state.
                m_SpecialMatchAnimator.ResetTrigger(m_SpecialTrigger);
                m_SpecialMatchAnimator.ResetTrigger(m_NoSpecialTrigger);
                m_SpecialMatchAnimator.ResetTrigger(m_SpecialMatchBonusScTrigger);

                if (GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingType != 0)
                {
                    if (m_SpecialMatchText && !string.IsNullOrEmpty(m_SpecialMatchI18NId))
                    {
                        // The reward factors are multipliers shown as a percent bonus. For
                        // example, a factor of 1.2 gives Round(100 × 0.2) = 20.
                        int scBonusValue = Util.Round(100 * (GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingSCRewardFactor - 1));
                        int xpBonusValue = Util.Round(100 * (GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingXPRewardFactor - 1));

                        m_SpecialMatchText.text = I18N.Format(m_SpecialMatchI18NId, scBonusValue, xpBonusValue);
                    }

                    m_SpecialMatchAnimator.SetTrigger(m_SpecialTrigger);
                }
                else
                {
                    // A normal match shows the bonus state only while the community multiplier is
                    // above 1. Otherwise the animator gets the no-special trigger.
                    if (CommunityGiftManager.Instance.GetMatchScBonus() > 1.0f)
                    {
                        m_SpecialMatchAnimator.SetTrigger(m_SpecialMatchBonusScTrigger);
                    }
                    else
                    {
                        m_SpecialMatchAnimator.SetTrigger(m_NoSpecialTrigger);
                    }
                }
            }
        }
    }
}
