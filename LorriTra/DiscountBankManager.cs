using System;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Reads the hard-currency discounts the server sent (the game state's segmentation data).
    /// </summary>
    public class DiscountBankManager
    {
        private static DiscountBankManager m_Instance = null;

        public static DiscountBankManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new DiscountBankManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// The discount running now (UTC between its start and end dates); the first one sent when
        /// several run; null when none. With log set, the answer is written to the bank log.
        /// </summary>
        public DiscountHC GetCurrentAppliableDiscountDefinition(bool log)
        {
            DiscountHC current = null;
            if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
            {
                double now = DateTime.UtcNow.ToOADate();
                foreach (DiscountHC discount in Game.currentGameState.segmentationData.serverDiscountsHC)
                {
                    if (discount.startDate <= now && now < discount.endDate)
                    {
                        current = discount;
                        break;
                    }
                }
            }
            if (log)
            {
                LogManager.DebugLog("DiscountBankManager> current discount : " + (current != null ? current.discountCampaignID : "none"), "Bank");
            }
            return current;
        }
    }
}
