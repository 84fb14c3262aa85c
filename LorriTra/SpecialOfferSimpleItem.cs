using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// One item of a special offer card: its icon, its name and how much of it the pack gives
    /// (the number of matches for unlimited energy).
    /// </summary>
    public class SpecialOfferSimpleItem : MonoBehaviour
    {
        [SerializeField] private Image m_Icon;
        [SerializeField] private Text m_NameText;
        [SerializeField] private Text m_AmountText;
        [SerializeField] private string m_DefaultSpriteItemId = "ID_BANK_SPECIAL_OFFER_THUMB";

        public void SetSpecialOfferItem(SpecialOffer.SpecialOfferItem item)
        {
            if (m_Icon != null)
            {
                m_Icon.sprite = Util.GetSpriteOrDefault(item.icon, m_DefaultSpriteItemId);
            }
            if (m_NameText != null)
            {
                m_NameText.text = I18N.GetFormat(item.name);
            }
            if (m_AmountText != null)
            {
                int amount = item.typeItem == EffectTypes.UnlimitedEnergy ? item.nbMatches : item.amount;
                m_AmountText.text = amount.ToString();
            }
        }
    }
}
