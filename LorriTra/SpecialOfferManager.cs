using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Reads the special offers the server sent (the game state's segmentation data) against the
    /// managed player's history. An offer is live while it is enabled (by the offer and by the
    /// server's switch of that pack, when there is one), sold in the bank (a bank definition of its
    /// id), not bought out, within its seasons and weeks and within its time window.
    /// </summary>
    public class SpecialOfferManager
    {
        private static SpecialOfferManager m_Instance = null;

        public static SpecialOfferManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new SpecialOfferManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// The offer of that product id; null when the server sent none.
        /// </summary>
        public SpecialOffer GetSpecialOffer(string productId)
        {
            if (Game.currentGameState == null || Game.currentGameState.segmentationData == null)
            {
                return null;
            }
            foreach (SpecialOffer offer in Game.currentGameState.segmentationData.serverSpecialOffers)
            {
                if (offer.offerUniqueID == productId)
                {
                    return offer;
                }
            }
            return null;
        }

        /// <summary>
        /// The offer's time window, in local time when its timeReference is 1, else in UTC. It opens
        /// at startDate (an OLE date) or, when the offer has none, the first time the player was
        /// shown it (recorded on the first call), and lasts timeDuration seconds.
        /// </summary>
        public TimeLimit GetTimeSpecialOffer(SpecialOffer offer)
        {
            DateTime now = offer.timeReference == 1 ? DateTime.Now : DateTime.UtcNow;
            DateTime start;
            if (offer.startDate > 0)
            {
                start = DateTime.FromOADate(offer.startDate);
            }
            else
            {
                PlayerProfile.Inventory.TimeSeenSpecialOffer firstSeen = null;
                List<PlayerProfile.Inventory.TimeSeenSpecialOffer> seenList = GetInventory() != null ? GetInventory().listTimeFirstSeenSpecialOffer : null;
                if (seenList != null)
                {
                    firstSeen = seenList.Find(seen => seen.idSpecialOffer == offer.offerUniqueID && seen.offerCampaignId == offer.offerCampaignId);
                    if (firstSeen == null)
                    {
                        firstSeen = new PlayerProfile.Inventory.TimeSeenSpecialOffer();
                        firstSeen.idSpecialOffer = offer.offerUniqueID;
                        firstSeen.offerCampaignId = offer.offerCampaignId;
                        firstSeen.seenTime = now.ToOADate();
                        seenList.Add(firstSeen);
                    }
                }
                start = firstSeen != null ? DateTime.FromOADate(firstSeen.seenTime) : now;
            }
            return new TimeLimit(start, start.AddSeconds(offer.timeDuration));
        }

        /// <summary>
        /// How many more times the player may buy the offer (maxAmount less the times bought); 0
        /// for no offer.
        /// </summary>
        public int GetRemainingAmount(SpecialOffer offer)
        {
            if (offer == null)
            {
                return 0;
            }
            int bought = 0;
            PlayerProfile.Inventory inventory = GetInventory();
            if (inventory != null)
            {
                foreach (PlayerProfile.Inventory.SpecialOfferHistory history in inventory.listIDSpecialOffersBought)
                {
                    if (history.idSpecialOffer == offer.offerUniqueID)
                    {
                        bought += history.numberTimeBought;
                    }
                }
            }
            return Math.Max(0, offer.maxAmount - bought);
        }

        /// <summary>
        /// The number of live offers, shown on the notification buttons.
        /// </summary>
        public int GetIngameNotificationCount()
        {
            return GetLiveOffers().Count;
        }

        /// <summary>
        /// Of the live offers, the one that ends first; null when none is live.
        /// </summary>
        public SpecialOffer GetNextEndedOffer()
        {
            SpecialOffer next = null;
            DateTime nextEnd = DateTime.MaxValue;
            foreach (SpecialOffer offer in GetLiveOffers())
            {
                DateTime end = GetTimeSpecialOffer(offer).endDate;
                if (next == null || end < nextEnd)
                {
                    next = offer;
                    nextEnd = end;
                }
            }
            return next;
        }

        /// <summary>
        /// Records that the world map showed the offer: the time (UTC OLE date) in the player's
        /// world-map history and the season and week in the game state.
        /// </summary>
        public void SpecialOfferHasBeenSeen(SpecialOffer offer)
        {
            if (offer == null || Game.currentGameState == null)
            {
                return;
            }
            PlayerProfile.Inventory inventory = GetInventory();
            if (inventory != null)
            {
                PlayerProfile.Inventory.TimeSeenSpecialOffer seen = inventory.listTimeSeenSpecialOfferWorldMapPopup.Find(entry => entry.idSpecialOffer == offer.offerUniqueID);
                if (seen == null)
                {
                    seen = new PlayerProfile.Inventory.TimeSeenSpecialOffer();
                    seen.idSpecialOffer = offer.offerUniqueID;
                    inventory.listTimeSeenSpecialOfferWorldMapPopup.Add(seen);
                }
                seen.offerCampaignId = offer.offerCampaignId;
                seen.seenTime = DateTime.UtcNow.ToOADate();
            }
            Game.currentGameState.lastYearWorldMapSpecialOfferSeen = Game.currentGameState.currentSeason;
            Game.currentGameState.lastWeekWorldMapSpecialOfferSeen = Game.currentGameState.currentWeek;
        }

        private List<SpecialOffer> GetLiveOffers()
        {
            List<SpecialOffer> live = new List<SpecialOffer>();
            if (Game.currentGameState == null || Game.currentGameState.segmentationData == null)
            {
                return live;
            }
            foreach (SpecialOffer offer in Game.currentGameState.segmentationData.serverSpecialOffers)
            {
                if (IsLive(offer))
                {
                    live.Add(offer);
                }
            }
            return live;
        }

        private bool IsLive(SpecialOffer offer)
        {
            if (offer.isEnabled == 0 || !IsEnabledByServer(offer) || !IsSoldInBank(offer) || GetRemainingAmount(offer) <= 0)
            {
                return false;
            }

            // Seasons and weeks are compared as one number (season, then week); a bound of 0 is open.
            int now = Game.currentGameState.currentSeason * 100 + Game.currentGameState.currentWeek;
            if (offer.firstAvailableYear > 0 && now < offer.firstAvailableYear * 100 + offer.firstAvailableWeek)
            {
                return false;
            }
            if (offer.lastAvailableYear > 0 && now > offer.lastAvailableYear * 100 + offer.lastAvailableWeek)
            {
                return false;
            }

            TimeLimit window = GetTimeSpecialOffer(offer);
            DateTime time = offer.timeReference == 1 ? DateTime.Now : DateTime.UtcNow;
            return window.startDate <= time && time < window.endDate;
        }

        private bool IsEnabledByServer(SpecialOffer offer)
        {
            foreach (GameState.ServerConfigurationSpecialOfferEnabled enabled in Game.currentGameState.segmentationData.serverConfigSpecialOffersEnabled)
            {
                if (enabled.packName == offer.offerUniqueID)
                {
                    return enabled.isEnabled != 0;
                }
            }
            return true;
        }

        private bool IsSoldInBank(SpecialOffer offer)
        {
            foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
            {
                if (definition.productId == offer.offerUniqueID)
                {
                    return true;
                }
            }
            return false;
        }

        private PlayerProfile.Inventory GetInventory()
        {
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null)
            {
                return null;
            }
            return Game.currentGameState.playerProfileDB.player.inventory;
        }
    }
}
