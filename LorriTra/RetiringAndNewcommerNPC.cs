/*
 * Fills a panel that shows two player profiles side by side, one leaving and one arriving. SetNPCs
 * passes each profile to its own private filler. Each filler writes the name, age, country flag
 * and portrait into the serialized UI references. The retiring side also shows a rank, and the
 * arriving side shows a potential-rank label looked up in the game configuration. Every serialized
 * reference must be assigned in the inspector before SetNPCs runs, since each one is dereferenced
 * without a check.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    public class RetiringAndNewcommerNPC : MonoBehaviour
    {
        [Header("NPC Retiring")]
        [SerializeField]
        private Text m_NPCRetiringName;

        [SerializeField]
        private Text m_NPCRetiringAge;

        [SerializeField]
        private Text m_NPCRetiringRank;

        [SerializeField]
        private Image m_NPCRetiringFlag;

        [SerializeField]
        private UI.UILimitedListNoData m_NPCRetiringPortrait;

        [Header("NPC Newcommer")]
        [SerializeField]
        private Text m_NPCNewcommerName;

        [SerializeField]
        private Text m_NPCNewcommerAge;

        [SerializeField]
        private Text m_NPCNewcommerLabel;

        [SerializeField]
        private Image m_NPCNewcommerFlag;

        [SerializeField]
        private UI.UILimitedListNoData m_NPCNewcommerPortrait;

        public void SetNPCs(PlayerProfile npcRetiring, PlayerProfile npcNewcommer)
        {
            SetRetiringNPCInfos(npcRetiring);
            SetNewcommerNPCInfos(npcNewcommer);
        }

        private void SetRetiringNPCInfos(PlayerProfile npcRetiring)
        {
            m_NPCRetiringName.text = PlayerHelpers.GetFullName(npcRetiring.personal, npcRetiring.id.type == ProfileType.NPC);
            m_NPCRetiringAge.text = I18N.Format("ID_RETIREMENT_NPC_AGE", npcRetiring.personal.age);

            // The best rank ever reached is shown. A value below 1 falls back to the current
            // gameplay rank, so a profile with maxRankAttained 0 and rank 250 shows "250".
            int retiringRank = npcRetiring.maxRankAttained;

            if (npcRetiring.maxRankAttained < 1)
            {
                retiringRank = npcRetiring.gameplay.rank;
            }

            m_NPCRetiringRank.text = retiringRank.ToString();
            m_NPCRetiringFlag.sprite = Sprites.GetSprite(npcRetiring.personal.countryCode);

            // The portrait comes from a PortraitCreation component anywhere under the list object,
            // keyed by the profile id. If no such child exists, GetComponentInChildren returns
            // null and this call throws.
            m_NPCRetiringPortrait.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(npcRetiring.id.id);
        }

        private void SetNewcommerNPCInfos(PlayerProfile npcNewcommer)
        {
            m_NPCNewcommerName.text = PlayerHelpers.GetFullName(npcNewcommer.personal, npcNewcommer.id.type == ProfileType.NPC);
            m_NPCNewcommerAge.text = I18N.Format("ID_RETIREMENT_NPC_AGE", npcNewcommer.personal.age);
            // GetTemplateLabel returns a localization key, which is then passed through
            // I18N.Format with no format arguments.
            m_NPCNewcommerLabel.text = I18N.Format(GetTemplateLabel(npcNewcommer.potentialRankTemplate));
            m_NPCNewcommerFlag.sprite = Sprites.GetSprite(npcNewcommer.personal.countryCode);

            m_NPCNewcommerPortrait.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(npcNewcommer.id.id);
        }

        /// <summary>
        /// Scans the definitions in order and returns the labelId of the first one whose id equals
        /// templateId. When there is no NPC configuration or no match, it returns the TOP_1000 key,
        /// so an unknown template still gets a label.
        /// </summary>
        private string GetTemplateLabel(string templateId)
        {
            if (GameConfiguration.npcConfiguration == null)
            {
                return "ID_POTENTIALRANK_ID_TOP_1000";
            }

            RankingPotentialsNPCObject rankingPotentials = GameConfiguration.npcConfiguration.rankingPotentialsNPCObject;

            foreach (RankingPotentialsNPC potential in rankingPotentials.definitions)
            {
                if (potential.id == templateId)
                {
                    return potential.labelId;
                }
            }

            return "ID_POTENTIALRANK_ID_TOP_1000";
        }
    }
}
