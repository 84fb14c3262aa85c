/*
 * Asset that holds popup-notification definitions filled by the CSVImporter attribute and exposes
 * them read-only.
 */
using UnityEngine;

namespace LorriTra
{
	public class LocalPopupNotificationsObject : ScriptableObject
	{
		#region Protected members
		[CSVImporter("LocalPopupNotifications")]
		[SerializeField] LorriTra.DataModel.LocalPopupNotification[] m_Definitions = new LorriTra.DataModel.LocalPopupNotification[0];
		#endregion

		#region Accessor
		public LorriTra.DataModel.LocalPopupNotification[] definitions {get {return m_Definitions;}}
		#endregion
	}
}
