/*
 * Holds the imported GDPR popup rows; the ID constants are row indexes, and IsActive reads a row's
 * gdprPopupEnable flag.
 */
using UnityEngine;

namespace LorriTra
{
	public class GDPRPopupsObject : ScriptableObject
	{
		public const int ID_POPUP_FACEBOOK = 0;
		public const int ID_POPUP_HELPSHIFT = 1;
		public const int ID_POPUP_ADINCUBE_LAUNCH = 2;
		public const int ID_POPUP_ADINCUBE_FIRST_VIDEO = 3;

		[CSVImporter("GDPRPopups")]
		[SerializeField]
		private DataModel.GDPRPopups[] m_Definitions = new DataModel.GDPRPopups[]{};

		public DataModel.GDPRPopups[] definitions
		{
			get
			{
				return m_Definitions;
			}
		}

		/// <summary>
		/// Returns false for a null table, a negative id or an id past the end, e.g. id 3 with only
		/// 2 rows.
		/// </summary>
		public bool IsActive(int popupId)
		{
			if (m_Definitions != null && popupId >= 0 && m_Definitions.Length > popupId)
			{
				return m_Definitions[popupId].gdprPopupEnable;
			}
			return false;
		}

	}
}
