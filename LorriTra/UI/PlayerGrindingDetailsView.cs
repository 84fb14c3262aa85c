/*
 * Shows a PlayerProfile in a grinding details panel. DoPerformUpdate switches every direct child
 * on when the profile has a non-empty id, and off otherwise. It builds each label into a local
 * that defaults to empty, then writes the locals to whichever components are assigned, so a null
 * profile clears every label and the flag. UpdatePortraits picks the portrait source by profile
 * type. SetGrindingPlayerChosen records which GrindingPartners entry holds the shown profile.
 */
namespace LorriTra.UI
{
    using _Scheduler;
    using UnityEngine;
    using UnityEngine.UI;
    using System;
    using LorriTra;
    using LorriTra.DataModel;
    using UnityEngine.Serialization;

    public class PlayerGrindingDetailsView : ValueViewBase<PlayerProfile>
    {
        [SerializeField]
        private Text m_DisplayName;
        [SerializeField]
        private Image m_FlagImage;
        [SerializeField]
        private Text m_RankText;
        [SerializeField]
        private Text m_AgeText;
        [SerializeField]
        private Text m_TennisLevelText;
        [SerializeField]
        private Text m_MainHandText;
        [SerializeField]
        private Text m_BackHandText;
        [SerializeField]
        private Text m_PlayStyleText;

        /// <summary>
        /// FormerlySerializedAs keeps values saved under the old field name. The field holds an
        /// I18N id that is resolved to a format string, not a literal format.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("m_AgeFormat")]
        private string m_AgeFormatId        = string.Empty;
        [SerializeField]
        private string m_TennisLevelFormat = "{0}";

        [SerializeField]
        private UILimitedListNoData playerPortrait;


        public PlayerGrindingDetailsView()
        {
        }

        /// <summary>
        /// NPC profiles build the portrait from their id, and Player profiles load their saved body
        /// part ids. Both switch the portrait on first. DefaultNPC hides it, and any other type
        /// leaves it as it was.
        /// </summary>
        public void UpdatePortraits()
        {
            if(value && playerPortrait != null)
            {
                if (value.id.type == ProfileType.NPC)
                {
                    if(!playerPortrait.gameObject.activeSelf)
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
            }
        }

        public override void DoPerformUpdate()
        {
            string                  displayNameValue    = string. Empty;
            Sprite                  flagSpriteValue     = null;
            string                  rankValue           = string. Empty;
            string                  ageValue            = string. Empty;
            string                  numberValue         = string.Empty;
            float                   tennisLevelValue    = 0;
            string                  tennisLevelText     = string.Empty;

            string                  mainHandValue       = string.Empty;
            string                  backHandValue       = string.Empty;
            string                  playStyleValue      = string.Empty;

            // The children are hidden for a missing profile or an empty id. The label writes below
            // still run, so components on hidden children get updated too.
            if (value == null || string.IsNullOrEmpty(value.id.id))
            {
                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    gameObject.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    gameObject.transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            if (value)
            {
                if (GameConfiguration.playerProfileConfiguration)
                {
                    // Rounded to one decimal before formatting. For example, 7.46 becomes 7.5.
                    tennisLevelValue = (float)Math.Round(PlayerHelpers.GetPlayersTennisLevel(value), 1);
                    tennisLevelText = string.Format(m_TennisLevelFormat, tennisLevelValue);
                }

                if (value.personal)
                {
                    // The second argument is true only for NPC profiles.
                    displayNameValue    = PlayerHelpers.GetFullShortName(value.personal, value.id.type == ProfileType.NPC);
                    numberValue         = value.personal.threeLettersName;
                    flagSpriteValue     = Sprites.GetSprite(value.personal.countryCode);
                    rankValue           = value.gameplay.rank.ToString();

                    if(!string.IsNullOrEmpty(m_AgeFormatId) && m_AgeText)
                    {
                        string format = I18N.GetFormat(m_AgeFormatId);
                        ageValue = string.Format(format, value.personal.age.ToString());
                    }

                    // Lookup keys are built from the enum names in upper case. The hand keys get a
                    // fixed prefix, while the play style key is the enum name alone.
                    mainHandValue = I18N.GetFormat("ID_PLAYER_MAINHAND_" + value.personal.mainHand.ToString().ToUpper());
                    backHandValue = I18N.GetFormat("ID_PLAYER_BACKHAND_" + value.personal.backHand.ToString().ToUpper());
                    playStyleValue = I18N.GetFormat(value.playStyle.ToString().ToUpper());
                }

                UpdatePortraits();
            }

            if (m_DisplayName)
            {
                m_DisplayName.text = displayNameValue;
            }

            if (m_FlagImage)
            {
                // Assigned even when null, which clears the flag for an empty profile.
                m_FlagImage.sprite = flagSpriteValue;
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

            if (m_MainHandText)
            {
                m_MainHandText.text = mainHandValue;
            }

            if (m_BackHandText)
            {
                m_BackHandText.text = backHandValue;
            }

            if (m_PlayStyleText)
            {
                m_PlayStyleText.text = playStyleValue;
            }
        }

        /// <summary>
        /// Compares references, not contents, so only the identical profile object matches. The
        /// first match wins, and with no match GrindingPlayerIndex keeps its old value.
        /// </summary>
        public void SetGrindingPlayerChosen()
        {
            if (value != null)
            {
                for (int i = 0; i < PersistentData.Instance.GrindingPartners.Count; i++)
                {
                    if (value == PersistentData.Instance.GrindingPartners[i].OpponentProfile)
                    {
                        PersistentData.Instance.GrindingPlayerIndex = i;
                        break;
                    }
                }
            }
        }
    }
}
