/*
 * Shows or hides a chest button based on an integer value. When it is visible, the badge shows the
 * number of available chests and the icon comes from the first chest in the inventory. A
 * special-offer notification is refreshed on every update, whether or not the chest button is
 * assigned.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    public class ButtonChestDisplay : ValueViewBase<int>
    {
        [SerializeField] private GameObject m_ChestButton;
        [SerializeField] private Image m_Image;
        [SerializeField] private TextIntView m_Pastille;
		[SerializeField] private UpdateNotificationSpecialOffer m_ButtonSpecilOffer;
		[SerializeField] private string m_DefaultSpriteChestIconId = "ID_CHEST_ICON_TOPSEED_1";

        public override void DoPerformUpdate()
        {
            if (m_ChestButton != null)
            {
                // Only zero hides the button; any other value shows it.
                if (value == 0)
                {
                    m_ChestButton.SetActive(false);
                }
                else
                {
                    m_ChestButton.SetActive(true);
                    if (Game.currentGameState != null
                        && Game.currentGameState.playerProfileDB != null
                        && Game.currentGameState.playerProfileDB.player != null
                        && Game.currentGameState.playerProfileDB.player.inventory != null
                        && Game.currentGameState.playerProfileDB.player.inventory.availableChests != null
                        && Game.currentGameState.playerProfileDB.player.inventory.availableChests.Count > 0
                        && m_Image != null)
                    {
                        // The badge shows the inventory's chest count, not the value. Example: a
                        // value of 1 with three available chests shows 3.
                        m_Pastille.value = Game.currentGameState.playerProfileDB.player.inventory.availableChests.Count;

                        // Looks up the class of the first available chest. If no class matches,
                        // the image keeps its previous sprite.
                        foreach (ChestClass chestClass in GameConfiguration.economicsConfigurationObject.chestClasses)
                        {
                            if (chestClass.chestClassId == Game.currentGameState.playerProfileDB.player.inventory.availableChests[0].chestClassId)
                            {
								string overrideIcon = Game.currentGameState.playerProfileDB.player.inventory.availableChests[0].overrideIcon;
								// A per-chest override icon takes priority over the class icon,
								// and both fall back to the default icon ID.
								if ( !string.IsNullOrEmpty (overrideIcon))
								{
									m_Image.sprite = Util.GetSpriteOrDefault(overrideIcon, m_DefaultSpriteChestIconId);
								}
								else
								{
									m_Image.sprite = Util.GetSpriteOrDefault(chestClass.iconId, m_DefaultSpriteChestIconId);									
								}
                                break;
                            }
                        }
                    }
                }
            }

			if (m_ButtonSpecilOffer != null)
			{
				m_ButtonSpecilOffer.UpdateNotification();
			}
		}       

        public void OpenChest()
        {
            BankManager.Instance.OpenChestShowPopup();
        }
    }
}
