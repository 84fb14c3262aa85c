/*
 * When UpdateData is called, writes the first login hard currency reward amount into the popup
 * text. An unassigned text is skipped.
 */
namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;
	using LorriTra;

	public class FacebookSetRewardInPopup : MonoBehaviour
	{
		[SerializeField] private Text m_TextHardCurrency = null;
		
		
		/// <summary>
		/// Updates the displayed first login reward.
		/// </summary>
		public void UpdateData()
		{
			if (m_TextHardCurrency != null)
			{
				m_TextHardCurrency.text = PlayerHelpers.GetSocialFirstLoginReward().ToString();
			}
		}
	}
}
