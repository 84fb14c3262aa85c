/*
 * Shows one PlayerProfile as a row: name (optionally with a seed or a rank suffix), three-letter
 * name, flag and localized country, rank, experience level, age, tennis level and a portrait. The
 * tennis level can be shifted by the auto-balancing rule, based on how far it is from the managed
 * player's level. Start subscribes UpdateTennisLevelDisplay to the training-complete global event
 * and OnDestroy removes it, with m_Subscribed keeping the two calls paired. UpdatePortraits
 * prefers an NPC's configured alternative sprite, and otherwise builds the portrait and body from
 * the profile.
 */
namespace LorriTra.UI
{
    using _Scheduler;
    using UnityEngine;
    using UnityEngine.UI;
    using System;
    using LorriTra;
    using DataModel;
    using UnityEngine.Serialization;

    public class PlayerLineView : ValueViewBase<PlayerProfile>
    {
        [SerializeField]
        private Text m_DisplayName;
        [SerializeField]
        private Text m_ThreeLettersName;
        [SerializeField]
        private Image m_FlagImage;
        [SerializeField]
        private Text m_CountryName;
        [SerializeField]
        private Text m_RankText;
        [SerializeField]
        private Text m_ExperienceLevelText;
        [SerializeField]
        private Text m_AgeText;
        [SerializeField]
        private Text m_TennisLevelText;
        /// <summary>
        /// When set, tennis levels of profiles that are not special NPCs are adjusted by the
        /// configured auto-balancing percentage.
        /// </summary>
        [SerializeField]
        private bool m_ApplyAutoBalancingRule = false;

        [SerializeField]
        [FormerlySerializedAs("m_AgeFormat")]
        private string m_AgeFormatId = string.Empty;

        [SerializeField]
        private string m_TennisLevelFormat = "{0}";

        [SerializeField]
        private UILimitedListNoData playerPortrait;
        [SerializeField]
        private PlayerBodyCreation m_PlayerBody;

        [SerializeField]
        private Image m_AlternativePortrait;

        /// <summary>
        /// Uses the seed-aware display name instead of the short full name.
        /// </summary>
        [SerializeField]
        private bool m_DisplaySeed = false;
        /// <summary>
        /// Appends " r:" and the gameplay rank to the displayed name.
        /// </summary>
        [SerializeField]
        private bool m_DisplayRank = false;

        /// <summary>
        /// Prevents adding the listener twice and prevents removing one that was never added.
        /// </summary>
        private bool m_Subscribed = false;

        public void UpdatePortraits()
        {
            // The alternative sprite is used only when the NPC's config entry names a sprite id
            // that Sprites actually has. In that case the portrait and body are hidden and the
            // method returns before the normal portrait logic runs.
            if (value.id.type == ProfileType.NPC && m_AlternativePortrait != null)
            {
                NPCEventParameters events = GameConfiguration.NPCEventObject.GetNPCParametersFromConfig(value.id.id);
                if (events != null && !string.IsNullOrEmpty(events.alternativePortraitSpriteId) && Sprites.HasSprite(events.alternativePortraitSpriteId))
                {
                    if(playerPortrait)
                    {
                        playerPortrait.gameObject.SetActive(false);
                    }

                    if(m_PlayerBody)
                    {
                        m_PlayerBody.gameObject.SetActive(false);
                    }

                    m_AlternativePortrait.sprite = Sprites.GetSprite(events.alternativePortraitSpriteId);
                    m_AlternativePortrait.gameObject.SetActive(true);

                    return;
                }
            }

            // Hidden in every other case, so a reused row does not keep an earlier NPC's
            // alternative image.
            if (m_AlternativePortrait)
            {
                m_AlternativePortrait.gameObject.SetActive(false);
            }

            if (value && playerPortrait != null)
            {
                if (value.id.type == ProfileType.NPC)
                {
                    if (!playerPortrait.gameObject.activeSelf)
                    {
                        playerPortrait.gameObject.SetActive(true);
                    }
                    playerPortrait.GetComponentInChildren<LorriTra.PortraitCreation>().SetNewSpritesNPC(value.id.id);
                }
                else if (value.id.type == ProfileType.Player)
                {
                    if (!playerPortrait.gameObject.activeSelf)
                    {
                        playerPortrait.gameObject.SetActive(true);
                    }
                    playerPortrait.GetComponentInChildren<LorriTra.PortraitCreation>().LoadSavedSprites(value.personal.bodyPartsIds, false, false);
                }
                else if (value.id.type == ProfileType.DefaultNPC)
                {
                    if (playerPortrait.gameObject.activeSelf)
                    {
                        playerPortrait.gameObject.SetActive(false);
                    }
                }

                // The body follows the portrait. For non-default types the body is switched on
                // only while the portrait is active, and its sprites are refreshed either way. For
                // DefaultNPC the portrait was just hidden above, so the body is hidden too.
                if (m_PlayerBody != null)
                {
                    if (value.id.type == ProfileType.DefaultNPC)
                    {
                        if (!playerPortrait.gameObject.activeSelf)
                        {
                            m_PlayerBody.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        if(playerPortrait.gameObject.activeSelf)
                        {
                            m_PlayerBody.gameObject.SetActive(true);
                        }

                        m_PlayerBody.SetPlayerBodySprites(value.id);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a bool only so it can be registered as a bool listener in Start; the argument is
        /// ignored. Unlike DoPerformUpdate, it writes the plain rounded value, without
        /// m_TennisLevelFormat and without auto-balancing.
        /// </summary>
        public void UpdateTennisLevelDisplay(bool useless = true)
        {
            if (value)
            {
                float tennisLevelValue = PlayerHelpers.GetPlayersTennisLevel(value);

                tennisLevelValue = (float)Math.Round(tennisLevelValue, 1);

                if (m_TennisLevelText)
                {
                    m_TennisLevelText.text = tennisLevelValue.ToString();
                }
            }
        }

        protected override void Start()
        {
            if (!m_Subscribed)
            {
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, UpdateTennisLevelDisplay);
                m_Subscribed = true;
            }
            base.Start();
        }

        protected override void OnDestroy()
        {
            if(m_Subscribed)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, UpdateTennisLevelDisplay);
                m_Subscribed = false;
            }
            base.OnDestroy();
        }

        public override void DoPerformUpdate()
        {
            string displayNameValue = string.Empty;
            Sprite flagSpriteValue = null;
            string rankValue = string.Empty;
            string ageValue = string.Empty;
            string numberValue = string.Empty;

            float tennisLevelValue = 0.0f;
            string tennisLevelText = string.Empty;

            string countryName = string.Empty;

            if (value)
            {
                // The level is only computed when there is a label to show it in.
                if (GameConfiguration.playerProfileConfiguration && m_TennisLevelText != null)
                {
                    tennisLevelValue = PlayerHelpers.GetPlayersTennisLevel(value);

                    if (m_ApplyAutoBalancingRule && GameConfiguration.autoBalancingAITennisLevelObject != null && !value.isASpecialNPC)
                    {
                        float tennisLevelBeforeModification = tennisLevelValue;

                        float managedPlayerTL = PlayerHelpers.GetPlayersTennisLevel(PlayerHelpers.GetManagedPlayerProfile()._source);
                        // The gap is a percent of the managed player's level. For example, a level
                        // of 11 against a managed level of 10 gives +10. A returned modifier of -5
                        // then scales the level by 0.95, to 10.45, before it is rounded to one
                        // decimal.
                        float tlDifferenceValue = 100 * (tennisLevelValue - managedPlayerTL) / managedPlayerTL;

                        float modifierToApply = GameConfiguration.autoBalancingAITennisLevelObject.GetAutoBalancingAITennisLevelForDifference(tlDifferenceValue);

                        tennisLevelValue += tennisLevelValue * (modifierToApply / 100);

                        LogManager.DebugLog("AutoBalancing> Previous TL : " + tennisLevelBeforeModification + " / New TL : " + tennisLevelValue + " (Used Modifier : " + modifierToApply + ")", "Match");
                    }

                    tennisLevelValue = (float)Math.Round(tennisLevelValue, 1);

                    tennisLevelText = string.Format(m_TennisLevelFormat, tennisLevelValue);
                }

                if (value.personal)
                {
                    // Tells the seed-aware name whether the active tournament comes from an
                    // in-game event. While the simulation tool is in use, the tournament is
                    // treated as from an event either way.
                    Tournament tournament = Tournaments.GetActiveTournament();
                    bool isTournamentFromEvent = false;
                    if (tournament != null && tournament.definition != null && InGameEventsManager.Instance.IsThisTournamentFromEvent(tournament.definition))
                    {
                        isTournamentFromEvent = true;
                    }
                    if (TournamentSimulationToolSimulator.Instance.ToolInUse)
                    {
                        isTournamentFromEvent = true;
                    }

                    if (m_DisplaySeed && value != null && value.personal != null)
                    {
                        displayNameValue = PlayerHelpers.GetNameToDisplayWithSeed(value, isTournamentFromEvent);
                    }
                    else
                    {
                        displayNameValue = PlayerHelpers.GetFullShortName(value.personal, value.id.type == ProfileType.NPC);
                    }

                    if (m_DisplayRank)
                    {
                        displayNameValue = displayNameValue + " r:" + value.gameplay.rank;
                    }

                    numberValue = value.personal.threeLettersName;
                    // An empty country code leaves the flag and country name unset. The flag write
                    // below is skipped for a null sprite, so the image keeps its earlier sprite.
                    if(value.personal.countryCode != string.Empty)
                    {
                        flagSpriteValue = Sprites.GetSprite(value.personal.countryCode);
                        countryName = PlayerHelpers.GetCountryNameLocalized(value.personal.countryCode);
                    }

                    rankValue = value.gameplay.rank.ToString();

                    if (!string.IsNullOrEmpty(m_AgeFormatId) && m_AgeText)
                    {
                        string format = I18N.GetFormat(m_AgeFormatId);

                        // If the localized format is empty, the age stays blank instead of being
                        // formatted.
                        if (!string.IsNullOrEmpty(format))
                        {
                            ageValue = string.Format(format, value.personal.age.ToString());
                        }                        
                    }
                }

                // Written directly, and only when currency data exists. Otherwise the text is not
                // cleared and keeps its earlier value.
                if (value.currency && m_ExperienceLevelText)
                {
                    m_ExperienceLevelText.text = value.currency.experienceLevel.ToString();
                }

                UpdatePortraits();
            }

            if (m_DisplayName)
            {
                m_DisplayName.text = displayNameValue;
            }

            if (m_ThreeLettersName)
            {
                m_ThreeLettersName.text = numberValue;
            }

            // Overwritten only when a sprite was found, unlike the other labels, which are always
            // written.
            if (m_FlagImage && flagSpriteValue != null)
            {
                m_FlagImage.sprite = flagSpriteValue;
            }

            if (m_CountryName)
            {
                m_CountryName.text = countryName;
            }

            if (m_RankText)
            {
                m_RankText.text = rankValue;
            }

            if (m_AgeText)
            {
                m_AgeText.text = ageValue;
            }

            if (m_TennisLevelText)
            {
                m_TennisLevelText.text = tennisLevelText;
            }
        }
    }

}
