namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.UI;
	
	public class FacebookRewardDisplayer : MonoBehaviour
	{
		[SerializeField] private GameObject m_Reward;

		/// <summary>
		/// Shows the reward until the first login reward has been collected.
		/// </summary>
		public void UpdateData()
		{
			if (Game.currentGameState != null && Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
			{
				if (m_Reward.activeSelf)
				{
					m_Reward.SetActive(false);
				}
			}
			else
			{
				if (!m_Reward.activeSelf)
				{
					m_Reward.SetActive(true);
				}
			}
		}
	}
}
