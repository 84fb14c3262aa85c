/*
 * After showing the base view, adds one notification to the settings Facebook login zone unless
 * the game options tab is current. It also adds one to the logout zone unless the game save tab is
 * current.
 */
namespace LorriTra
{
	using UnityEngine.UI;
	
	public class FacebookFirstLoginRewardAppFlowView : BaseAnimatorAppFlowView
	{
		/// <summary>
		/// Show this instance.
		/// </summary>
		public override void Show()
		{
			base.Show();
			if (PersistentData.Instance.currentSettingsTab != SettingsTab.GameOptions)
			{
				InGameNotificationManager.Instance.AddNotification(DataModel.InGameNotificationZoneType.SettingsFacebookLogin, 1, true);
			}
			if (PersistentData.Instance.currentSettingsTab != SettingsTab.GameSave)
			{
				InGameNotificationManager.Instance.AddNotification(DataModel.InGameNotificationZoneType.SettingsFacebookLogout, 1, true);
			}
		}
	}
}
