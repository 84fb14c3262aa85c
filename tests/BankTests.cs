using System;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// Issue "7 of 10": the bank (in-app purchases over the store stand-in and the server's receipt
    /// check), special offers, chests and the IAP coach.
    /// </summary>
    public class BankTests
    {
        private const string Starter = "STARTER_PACK";

        /// <summary>A new game with the shipped player and one live starter offer of two items.</summary>
        private static GameState NewGame()
        {
            GameState state = new GameState();
            PlayerProfile player = new PlayerProfile();
            player.id = new PlayerProfileId() { id = "player", type = ProfileType.Player };
            state.playerProfileDB.player = player;
            state.currentSeason = 1;
            state.currentWeek = 3;
            state.segmentationData = new GameState.SegmentationData();
            state.segmentationData.serverSpecialOffers.Add(NewOffer(Starter, 2, DateTime.UtcNow.AddHours(-1), 3600 * 5));
            Game.currentGameState = state;
            return state;
        }

        private static SpecialOffer NewOffer(string id, int maxAmount, DateTime start, int seconds)
        {
            SpecialOffer offer = new SpecialOffer() { offerUniqueID = id, isEnabled = 1, maxAmount = maxAmount, startDate = start.ToOADate(), timeDuration = seconds, loopNotificationWorldMap = 600 };
            offer.item.Add(new SpecialOffer.SpecialOfferItem() { typeItem = EffectTypes.HC, amount = 300, name = "ID_ITEM_HC", icon = "ID_ICON_HC" });
            offer.item.Add(new SpecialOffer.SpecialOfferItem() { typeItem = EffectTypes.UnlimitedEnergy, nbMatches = 10, amount = 1, name = "ID_ITEM_UNLIMITED", icon = "ID_ICON_UNLIMITED" });
            return offer;
        }

        private static void Bought(GameState state, string offerId, int times)
        {
            state.playerProfileDB.player.inventory.listIDSpecialOffersBought.Add(new PlayerProfile.Inventory.SpecialOfferHistory() { idSpecialOffer = offerId, numberTimeBought = times });
        }

        // The rules the world-map button and the offer card rest on.
        [Fact]
        public void SpecialOffersAreLiveWhileEnabledSoldNotBoughtOutAndInTheirWindow()
        {
            TestEngine.Reset();
            GameState state = NewGame();
            SpecialOfferManager offers = SpecialOfferManager.Instance;
            Assert.Equal(1, offers.GetIngameNotificationCount());
            Assert.Equal(2, offers.GetRemainingAmount(offers.GetSpecialOffer(Starter)));
            Assert.Null(offers.GetSpecialOffer("PACK_HC_1"));
            Assert.Equal(0, offers.GetRemainingAmount(null));

            // Not sold in the bank, ended, not yet started, before its first week: never live.
            state.segmentationData.serverSpecialOffers.Add(NewOffer("NOT_IN_BANK", 1, DateTime.UtcNow.AddHours(-1), 7200));
            SpecialOffer ended = NewOffer("PACK_HC_2", 1, DateTime.UtcNow.AddHours(-3), 3600);
            SpecialOffer early = NewOffer("PACK_HC_3", 1, DateTime.UtcNow.AddHours(1), 3600);
            SpecialOffer later = NewOffer("PACK_SC_1", 1, DateTime.UtcNow.AddHours(-1), 7200);
            later.firstAvailableYear = 1;
            later.firstAvailableWeek = 4;
            state.segmentationData.serverSpecialOffers.AddRange(new[] { ended, early, later });
            Assert.Equal(1, offers.GetIngameNotificationCount());
            state.currentWeek = 4;
            Assert.Equal(2, offers.GetIngameNotificationCount());
            Assert.Same(later, offers.GetNextEndedOffer());

            // The server's switch of a pack and the offer's own flag turn it off; buying it out too.
            state.segmentationData.serverConfigSpecialOffersEnabled.Add(new GameState.ServerConfigurationSpecialOfferEnabled() { packName = "PACK_SC_1", isEnabled = 0 });
            Assert.Equal(1, offers.GetIngameNotificationCount());
            Bought(state, Starter, 1);
            Bought(state, Starter, 1);
            Assert.Equal(0, offers.GetRemainingAmount(offers.GetSpecialOffer(Starter)));
            Assert.Equal(0, offers.GetIngameNotificationCount());
            Assert.Null(offers.GetNextEndedOffer());
        }

        [Fact]
        public void AnOfferWithoutAStartDateRunsFromTheFirstTimeItIsShown()
        {
            TestEngine.Reset();
            GameState state = NewGame();
            SpecialOffer offer = state.segmentationData.serverSpecialOffers[0];
            offer.startDate = 0;
            TimeLimit first = SpecialOfferManager.Instance.GetTimeSpecialOffer(offer);
            Assert.InRange((DateTime.UtcNow - first.startDate).TotalSeconds, 0, 5);
            Assert.Equal(TimeSpan.FromHours(5), first.endDate - first.startDate);
            state.playerProfileDB.player.inventory.listTimeFirstSeenSpecialOffer[0].seenTime = DateTime.UtcNow.AddHours(-6).ToOADate();
            Assert.Equal(0, SpecialOfferManager.Instance.GetIngameNotificationCount());
        }

        [Fact]
        public void TheDiscountRunningNowIsTheOneApplied()
        {
            TestEngine.Reset();
            GameState state = NewGame();
            Assert.Null(DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(true));
            DiscountHC past = new DiscountHC() { discountCampaignID = "PAST", startDate = DateTime.UtcNow.AddDays(-3).ToOADate(), endDate = DateTime.UtcNow.AddDays(-1).ToOADate() };
            DiscountHC now = new DiscountHC() { discountCampaignID = "NOW", startDate = DateTime.UtcNow.AddDays(-1).ToOADate(), endDate = DateTime.UtcNow.AddDays(1).ToOADate() };
            state.segmentationData.serverDiscountsHC.Add(past);
            state.segmentationData.serverDiscountsHC.Add(now);
            Assert.Same(now, DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(false));
        }
    }
}
