using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The bank, on one object of the scene: chests given to the player and the popup that opens them.
    /// </summary>
    public class BankManager : MonoBehaviour
    {
        private static BankManager m_Instance = null;

        /// <summary>
        /// The popup where the player opens the chests they hold.
        /// </summary>
        [SerializeField]
        private GameObject m_ChestOpeningPopup;

        /// <summary>
        /// The scene's instance; null when the scene has none.
        /// </summary>
        public static BankManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(BankManager)) as BankManager;
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Adds a chest of that class to the managed player's chests (overrideIcon, when not null,
        /// replaces the class icon); saveGame saves the game at once.
        /// </summary>
        public void CreditChest(string chestClassId, bool saveGame, string overrideIcon)
        {
            DataModel.ChestInstance chest = new DataModel.ChestInstance();
            chest.chestClassId = chestClassId;
            if (overrideIcon != null)
            {
                chest.overrideIcon = overrideIcon;
            }
            PlayerHelpers.GetManagedPlayerProfile()._source.inventory.availableChests.Add(chest);
            if (saveGame)
            {
                Game.SaveGameState();
            }
        }

        /// <summary>
        /// Shows the chest opening popup when the player holds a chest.
        /// </summary>
        public void OpenChestShowPopup()
        {
            if (PlayerHelpers.GetManagedPlayerProfile()._source.inventory.availableChests.Count > 0)
            {
                m_ChestOpeningPopup.SetActive(true);
            }
        }
    }
}
