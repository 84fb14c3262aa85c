/*
 * Shows the top and middle content objects only for a first login and hides them otherwise.
 * SetActive is called only when the current active state differs, and either object may be left
 * unassigned.
 */
namespace LorriTra
{
	using UnityEngine;
	using LorriTra.UI;

	public class FacebookLoginPopup : MonoBehaviour
	{
		[SerializeField] private GameObject m_TopContent = null;
		[SerializeField] private GameObject m_MiddleContent = null;
		
		public void SetLoginPopup(bool isFirstLogin)
		{
			if (m_TopContent != null && m_TopContent.activeSelf != isFirstLogin)
			{
				m_TopContent.SetActive(isFirstLogin);
			}
			if (m_MiddleContent != null && m_MiddleContent.activeSelf != isFirstLogin)
			{
				m_MiddleContent.SetActive(isFirstLogin);
			}
		}
	}
}
