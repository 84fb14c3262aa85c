/*
 * Checks the bank's in-app purchase flow end to end: store start-up and prices, purchases refused
 * or accepted by the server's receipt check, restoring non-consumables, special offers, chests,
 * discounts and the IAP coach panel. Each test starts the boot scene through Boot, which resets
 * the engine and drops the store's static connection first, so no test sees an earlier one's
 * store. Most tests drive StandInStore through its static switches and queues before asking the
 * bank to buy. A GameServer records every receipt check and accepts receipts only after
 * AcceptReceipts is set. Private UI fields are read and wired through TestEngine.Get and
 * TestEngine.Set, and frames are pumped with EngineHost.RunFrames so queued store and server
 * replies are delivered.
 */
using System;
using System.Linq;
using System.Reflection;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Stubs.GameServer;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// The bank (in-app purchases over the store stand-in and the server's receipt
    /// check), special offers, chests and the IAP coach.
    /// </summary>
    public class BankTests
    {
        /// <summary>
        /// Offer and product id shared by the offer tests; the bank has a definition for it, so
        /// Definition(Starter) resolves.
        /// </summary>
        private const string Starter = "STARTER_PACK";

        /// <summary>
        /// Builds an enabled offer that lasts the given number of seconds from start, stored as an
        /// OLE date. It holds two items: 300 hard currency, and unlimited energy for 10 matches.
        /// Applying the offer's effect adds 10 to unlimitedEnergyMatches, as the product test
        /// checks (30 becomes 40).
        /// </summary>
        private static SpecialOffer NewOffer(string id, int maxAmount, DateTime start, int seconds)
        {
            SpecialOffer offer = new SpecialOffer() { offerUniqueID = id, isEnabled = 1, maxAmount = maxAmount, startDate = start.ToOADate(), timeDuration = seconds, loopNotificationWorldMap = 600 };
            offer.item.Add(new SpecialOffer.SpecialOfferItem() { typeItem = EffectTypes.HC, amount = 300, name = "ID_ITEM_HC", icon = "ID_ICON_HC" });
            offer.item.Add(new SpecialOffer.SpecialOfferItem() { typeItem = EffectTypes.UnlimitedEnergy, nbMatches = 10, amount = 1, name = "ID_ITEM_UNLIMITED", icon = "ID_ICON_UNLIMITED" });
            return offer;
        }

        /// <summary>
        /// Starts the program's boot scene (the bank and its store included) on a fresh engine; the
        /// store's static connection from an earlier start is dropped, as a new process would.
        /// </summary>
        private static BankManager Boot(GameServer server = null, Action beforeStart = null)
        {
            // Clears engine state first, so a store flag set by the caller in beforeStart is not
            // wiped before the boot reads it.
            TestEngine.Reset();
            // Without this, InAppManager would keep the static controller from an earlier test,
            // and boot would skip store initialisation.
            DropStoreConnection();
            // With no server the base URL is null, so these tests run with no receipt checks.
            EngineHost.serverBaseUrl = server?.BaseUrl;
            // Runs after the reset and before the build, so store switches such as
            // initializationFails or SetOwned are in place when boot starts the store.
            beforeStart?.Invoke();
            BootScene.Build();
            // Boot must succeed for the returned BankManager.Instance to be usable.
            Assert.True(BootScene.RunBoot());
            return BankManager.Instance;
        }

        /// <summary>
        /// Sets InAppManager's two private static store fields to null through reflection. The next
        /// InitializePurchasing then connects again, as the restore test relies on.
        /// </summary>
        private static void DropStoreConnection()
        {
            foreach (string field in new[] { "m_StoreController", "m_StoreExtensionProvider" })
                typeof(InAppManager).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        private static GameServer StartServer()
        {
            // Start returns the server itself, so callers can wrap it in a using block and have it
            // disposed at the end of the test.
            return new GameServer().Start();
        }

        /// <summary>
        /// Looks a product up by its bank id through the live BankManager, so it only works after
        /// Boot.
        /// </summary>
        private static BankPurchasesDefinition Definition(string productId)
        {
            return BankManager.Instance.GetBankPurchaseDefinition(productId);
        }

        /// <summary>
        /// Turns a bank product id into the id the store knows, which is the id StandInStore
        /// records purchases under.
        /// </summary>
        private static string StoreId(string productId)
        {
            return BankManager.GetStoreId(Definition(productId));
        }

        /// <summary>
        /// Creates a named child with a RectTransform under parent, without shifting its world
        /// position. It reuses the component if the object already has one, such as RectTransform
        /// itself, and adds it otherwise.
        /// </summary>
        private static T Add<T>(Transform parent, string name = null) where T : Component
        {
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            gameObject.transform.SetParent(parent, false);
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        private static Text PopupText(string field)
        {
            // Reads a Text field of the bank's private popup. The tests use it to see which
            // localised message the player was shown.
            return (Text)TestEngine.Get(TestEngine.Get(BankManager.Instance, "m_BankPopup"), field);
        }

        private static GameObject ErrorPopup()
        {
            // The IAP error popup's GameObject; its activeSelf tells whether the bank showed the
            // error.
            return ((Component)TestEngine.Get(BankManager.Instance, "m_BankIAPErrorPopup")).gameObject;
        }

        private static void Bought(GameState state, string offerId, int times)
        {
            // Adds a purchase-history record straight into the inventory. The offer tests use it
            // to buy an offer out without going through the store.
            state.playerProfileDB.player.inventory.listIDSpecialOffersBought.Add(new PlayerProfile.Inventory.SpecialOfferHistory() { idSpecialOffer = offerId, numberTimeBought = times });
        }

        // Job: store initialisation with the bank's products and their prices; re-try after a failure.
        [Fact]
        public void StoreInitialisesWithTheBankProductsAndTheirPricesAndRetriesAfterAFailure()
        {
            // The store is set to fail before boot, so the first initialisation at start-up fails.
            BankManager bank = Boot(null, () => StandInStore.initializationFails = true);
            Assert.False(bank.InAppManager.IsInitialized());
            // An uninitialised store has no prices, so the bank reports "N/A".
            Assert.Equal("N/A", bank.GetPurchasePrice(StoreId("PACK_HC_2")));
            int tries = StandInStore.initializeCount;
            Assert.True(tries >= 1);

            StandInStore.initializationFails = false;
            // No call is made here: pumping frames alone is enough for the bank to try the store
            // again. The next assert checks it made exactly one more attempt, which now succeeds.
            EngineHost.RunFrames(160);
            Assert.True(bank.InAppManager.IsInitialized());
            Assert.Equal(tries + 1, StandInStore.initializeCount);
            // Every product the store registered carries the product type from its bank
            // definition, cast to the store's ProductType.
            foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
            {
                Product product = bank.GetIAPProduct(BankManager.GetStoreId(definition));
                Assert.Equal((ProductType)definition.productType, product.definition.type);
            }
            // Price and currency code come from the store's product metadata once it is
            // initialised.
            Assert.Equal("4.99 €", bank.GetPurchasePrice(StoreId("PACK_HC_2")));
            Assert.Equal("EUR", bank.GetCurrencyCode(StoreId("PACK_HC_2")));
        }

        // Job: a purchase refused by the store, then paid and checked by the server: refused, accepted.
        [Fact]
        public void APurchaseIsCreditedOnlyOnceTheStoreIsPaidAndTheServerAcceptsItsReceipt()
        {
            using (GameServer server = StartServer())
            {
                BankManager bank = Boot(server);
                GameState state = Game.currentGameState;
                DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
                int hc = player.inventory.hardCurrency;
                BankPurchasesDefinition pack = Definition("PACK_HC_2");
                string storeId = BankManager.GetStoreId(pack);

                // Buying first shows the in-progress message. The store's answer only arrives in
                // the frames pumped next.
                bank.BuyProduct(pack);
                Assert.Equal(I18N.GetFormat("ID_BANK_MESSAGE_IAP_IN_PROGRESS"), PopupText("m_InfoText").text);
                EngineHost.RunFrames(2);
                // No completion was queued on StandInStore, so this one request fails. Hard
                // currency is unchanged and no receipt goes to the server.
                Assert.Equal(new[] { storeId }, StandInStore.purchaseRequests);
                Assert.Equal(I18N.GetFormat("ID_BANK_MESSAGE_IAP_FAIL"), PopupText("m_InfoText").text);
                Assert.Equal(hc, player.inventory.hardCurrency);
                Assert.Empty(server.ReceiptChecks);
                // The first store answer is logged as analytics with result "KO" and the bank's
                // product id, not the store id.
                Analytics.AnalyticsEvent feedback = Analytics.AnalyticsService.events.Last(e => e.name == "iap_first_feedback_from_store");
                Assert.Equal("KO", feedback.parameters["result"]);
                Assert.Equal("PACK_HC_2", feedback.parameters["product_id"]);

                // Queues a paid completion with receipt "paid-1". The server still refuses
                // receipts, so the purchase is checked once and refused.
                StandInStore.CompleteNextPurchase(storeId, "paid-1");
                bank.BuyProduct(pack);
                EngineHost.RunFrames(2);
                Assert.False(server.ReceiptChecks.Single().Accepted);
                Assert.Equal(storeId, server.ReceiptChecks.Single().Fields["store_specific_id"]);
                Assert.Equal(hc, player.inventory.hardCurrency);
                // A refused receipt credits nothing and adds nothing to the amount paid. The
                // purchase stays pending in the store, and the error popup is shown.
                Assert.Equal(0f, state.amountPaidInApp);
                Assert.True(ErrorPopup().activeSelf);
                Assert.Contains(storeId, StandInStore.pendingPurchases);

                string completed = null;
                // Records the product id that GEVENT_PURCHASE_COMPLETE is raised with. It is
                // removed after the frames, so the lambda does not stay on the global event for
                // later tests.
                UnityEngine.Events.UnityAction<string> onCompleted = id => completed = id;
                GlobalEvents.AddListener(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, onCompleted);
                // From here receipts are accepted, so the "paid-2" purchase is credited.
                server.AcceptReceipts = true;
                StandInStore.CompleteNextPurchase(storeId, "paid-2");
                bank.BuyProduct(pack);
                EngineHost.RunFrames(2);
                GlobalEvents.RemoveListener(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, onCompleted);
                Assert.True(server.ReceiptChecks.Last().Accepted);
                // PACK_HC_2 gives 550 hard currency, and its 4.99 price is added to
                // amountPaidInApp. It also counts as the first purchase and stores the currency
                // code EUR.
                Assert.Equal(hc + 550, player.inventory.hardCurrency);
                Assert.Equal(4.99f, state.amountPaidInApp);
                Assert.Equal(1, state.nbTotalPurchases);
                Assert.Equal("EUR", state.currencyCode);
                Assert.Equal("PACK_HC_2", completed);
                Assert.Equal(I18N.GetFormat("ID_BANK_MESSAGE_IAP_SUCCESS"), PopupText("m_InfoText").text);
                // A new game (first week, no first-time step done) keeps the product outside the save.
                Assert.Equal(new[] { "PACK_HC_2" }, PlayerPrefsX.GetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE));
                // The purchase whose receipt was refused stays queued until the store delivers it again.
                Assert.Equal(new[] { storeId }, PlayerPrefsX.GetStringArray("BANK_HISTORY"));
                // A credited purchase also sends an af_purchase analytics event for the product.
                Assert.Contains(Analytics.AnalyticsService.events, e => e.name == "af_purchase" && (string)e.parameters["product_id"] == "PACK_HC_2");
            }
        }

        // Job: a paid purchase the server accepts is credited once, left pending nowhere, and not again at the next start.
        [Fact]
        public void AnAcceptedPurchaseIsCreditedOnceAndNotDeliveredAgainAtTheNextStart()
        {
            using (GameServer server = StartServer())
            {
                // Receipts are accepted from the start, so the single purchase is credited at
                // once.
                server.AcceptReceipts = true;
                BankManager bank = Boot(server);
                int hc = PlayerHelpers.GetManagedPlayerProfile().inventory.hardCurrency;
                StandInStore.CompleteNextPurchase(StoreId("PACK_HC_2"), "paid");
                bank.BuyProduct(Definition("PACK_HC_2"));
                EngineHost.RunFrames(2);
                // An accepted purchase is confirmed to the store and leaves nothing pending.
                Assert.Empty(StandInStore.pendingPurchases);

                // Builds and boots again over the same persistent data path, without resetting the
                // engine, as a second start of the same install would.
                BootScene.SetUp(Application.persistentDataPath);
                DropStoreConnection();
                EngineHost.serverBaseUrl = server.BaseUrl;
                BootScene.Build();
                Assert.True(BootScene.RunBoot());
                // Hard currency is still hc + 550, and no second receipt check was made: the
                // restart neither lost the credit nor delivered the purchase again.
                Assert.Equal(hc + 550, PlayerHelpers.GetManagedPlayerProfile().inventory.hardCurrency);
                Assert.Single(server.ReceiptChecks);
            }
        }

        /// <summary>
        /// Covers the save side of a purchase once the player is past the new-game stage. A skipped
        /// forecast first-time step is recorded and the backup counter is set to 3 weeks. An
        /// accepted purchase then writes the common backup file and resets the counter to 0.
        /// Nothing is recorded under the first-time restore key.
        /// </summary>
        [Fact]
        public void APurchaseAfterTheFirstTimeStepsOverridesTheBackupInstead()
        {
            using (GameServer server = StartServer())
            {
                server.AcceptReceipts = true;
                BankManager bank = Boot(server);
                BackupSaveManager.Instance.m_NumberOfWeekSinceBackup = 3;
                Game.currentGameState.appStatistics.ftues.Add(new AppStatistics.FTUE() { type = AppStatistics.FTUE.FTUEType.FullTimeForecast_1_WithPetit, skipped = true });
                StandInStore.CompleteNextPurchase(StoreId("PACK_SC_1"), "paid");
                bank.BuyProduct(Definition("PACK_SC_1"));
                EngineHost.RunFrames(2);
                Assert.Equal(0, BackupSaveManager.Instance.m_NumberOfWeekSinceBackup);
                Assert.True(System.IO.File.Exists(UserData.GetSavegamePath(DorrobexConstants.BackupCommonFileName)));
                Assert.Empty(PlayerPrefsX.GetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE));
            }
        }

        // What a purchase gives, product by product (the rule the purchase and restore jobs rest on).
        [Fact]
        public void EachProductGivesItsEffectAndAnOfferPackItsItems()
        {
            // No server is used: ApplyBankPurchaseEffect grants a product's effect directly, with
            // no store or receipt.
            BankManager bank = Boot();
            PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            int sc = player.currency.softCurrency;
            // Expected grants: PACK_SC_1 gives 5000 soft currency, PACK_CHEST_1 one
            // CHEST_PREMIUM_1 chest, ENERGY_DRINK_1 five drinks and UNLIMITED_ENERGY 30 matches.
            // None of them are recorded as non-consumables.
            foreach (string product in new[] { "PACK_SC_1", "PACK_CHEST_1", "ENERGY_DRINK_1", "UNLIMITED_ENERGY" })
                bank.ApplyBankPurchaseEffect(Definition(product));
            Assert.Equal(sc + 5000, player.currency.softCurrency);
            Assert.Equal("CHEST_PREMIUM_1", player.inventory.availableChests.Single().chestClassId);
            Assert.Equal(5, player.inventory.energyDrinkCount);
            Assert.Equal(30, player.gameplay.unlimitedEnergyMatches);
            Assert.Empty(player.inventory.nonConsumableIapList);

            // An offer pack's effect is its offer's item list: 300 hard currency, and 10 matches
            // on top of the 30 already held, making 40. It also uses one of the offer's maxAmount
            // of 2, leaving 1.
            AddOffer(Starter, 2, DateTime.UtcNow.AddHours(-1), 7200);
            int hc = player.currency.hardCurrency;
            bank.ApplyBankPurchaseEffect(Definition(Starter));
            Assert.Equal(hc + 300, player.currency.hardCurrency);
            Assert.Equal(40, player.gameplay.unlimitedEnergyMatches);
            Assert.Equal(1, SpecialOfferManager.Instance.GetRemainingAmount(SpecialOfferManager.Instance.GetSpecialOffer(Starter)));
        }

        // Job: restoring non-consumable purchases.
        [Fact]
        public void OwnedNonConsumablesAreRestoredOnceTheServerAcceptsTheirReceipt()
        {
            using (GameServer server = StartServer())
            {
                // The store id of the ADDITIONAL_STAFF product. The store is told the player
                // already owns it before boot.
                string storeId = "com.dorrobex.topseedtennis.additional_staff";
                BankManager bank = Boot(server, () => StandInStore.SetOwned(storeId, "owned"));
                DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
                // Boot sends the owned product's receipt to the server once. Refused, it grants
                // neither the product nor the coach.
                Assert.Single(server.ReceiptChecks);
                Assert.False(player.inventory.PossessNonConsumableIap("ADDITIONAL_STAFF"));
                Assert.Null(player.inventory.GetStaffInstanceFromStaffClassID("STAFF_IAP_COACH"));

                // The next start checks it again; accepted, the coach is hired and the product owned.
                server.AcceptReceipts = true;
                DropStoreConnection();
                // Reconnects the store by hand. With receipts now accepted, the owned product is
                // recorded and STAFF_IAP_COACH is hired.
                bank.InAppManager.InitializePurchasing();
                Assert.True(player.inventory.PossessNonConsumableIap("ADDITIONAL_STAFF"));
                Assert.NotNull(player.inventory.GetStaffInstanceFromStaffClassID("STAFF_IAP_COACH"));
                DropStoreConnection();
                // A further connection makes no new check (the count stays at 2), because the
                // product is already recorded as owned.
                bank.InAppManager.InitializePurchasing();
                Assert.Equal(2, server.ReceiptChecks.Count);

                // On Apple stores the player asks: the store delivers it again, nothing is given twice.
                EngineHost.platform = RuntimePlatform.IPhonePlayer;
                bank.RestorePurchases();
                Assert.Equal(3, server.ReceiptChecks.Count);
                Assert.Single(player.inventory.GetOwnedStaff(), staff => staff.staffClass.staffClassId == "STAFF_IAP_COACH");
                Assert.Equal(I18N.GetFormat("ID_BANK_MESSAGE_IAP_SUCCESS"), PopupText("m_InfoText").text);
            }
        }

        /// <summary>
        /// Shared with other test classes. It creates segmentationData when the game state has
        /// none, then appends the offer to the server's offer list that SpecialOfferManager reads.
        /// </summary>
        internal static SpecialOffer AddOffer(string id, int maxAmount, DateTime start, int seconds)
        {
            if (Game.currentGameState.segmentationData == null)
                Game.currentGameState.segmentationData = new GameState.SegmentationData();
            SpecialOffer offer = NewOffer(id, maxAmount, start, seconds);
            Game.currentGameState.segmentationData.serverSpecialOffers.Add(offer);
            return offer;
        }

        /// <summary>
        /// Passes the trigger name as the assert message, so a failure names the missing trigger.
        /// </summary>
        private static void AssertTriggers(Animator animator, params string[] triggers)
        {
            foreach (string trigger in triggers)
                Assert.True(animator.IsTriggerSet(trigger), trigger);
        }

        /// <summary>The offer card as its prefab holds it: texts, images, the timer and three item slots.</summary>
        internal static SpecialOfferLayout BuildCard()
        {
            // Each field gets its own named child, so texts and images can be read back by field
            // name. The progress bar's tick event is wired to OnChronoTicked, which the card's
            // chrono text follows. The item list clones the one "Item" template, which holds a
            // Name and an Amount text, for up to three items.
            return TestEngine.Build<SpecialOfferLayout>(card =>
            {
                card.gameObject.AddComponent<Animator>();
                card.gameObject.AddComponent<LateUpdateAnimatorTrigger>();
                foreach (string field in new[] { "m_TitleOffer", "m_TitleNamePack", "m_TopRightTextBot", "m_TopRightTextTop", "m_PriceText", "m_OldPrice", "m_OldPrice2", "m_ChronoText" })
                    TestEngine.Set(card, field, Add<Text>(card.transform, field));
                foreach (string field in new[] { "m_LogoTopLeftImage", "m_TopRightLogoImage", "m_BackgroundMiddleImage", "m_BackgroundHeaderImage", "m_BackgroundBottomImage", "m_ThematicImage", "m_GradientImage" })
                    TestEngine.Set(card, field, Add<Image>(card.transform, field));
                TimeLimitProgressBar bar = Add<TimeLimitProgressBar>(card.transform);
                ((UnityEngine.Events.UnityEvent)TestEngine.Get(bar, "m_OnTick")).AddListener(card.OnChronoTicked);
                TestEngine.Set(card, "m_TimeProgressBar", bar);
                UILimitedListNoData list = Add<UILimitedListNoData>(card.transform);
                SpecialOfferSimpleItem item = Add<SpecialOfferSimpleItem>(list.transform, "Item");
                TestEngine.Set(item, "m_NameText", Add<Text>(item.transform, "Name"));
                TestEngine.Set(item, "m_AmountText", Add<Text>(item.transform, "Amount"));
                TestEngine.Set(list, "m_ItemTemplate", item.GetComponent<RectTransform>());
                TestEngine.Set(list, "m_ItemCapacity", 3);
                TestEngine.Set(card, "m_ItemsOffered", list);
            });
        }

        /// <summary>
        /// Reads the text of a card Text field by its private field name.
        /// </summary>
        internal static string CardText(SpecialOfferLayout card, string field)
        {
            return ((Text)TestEngine.Get(card, field)).text;
        }

        private static string ItemText(SpecialOfferLayout card, int index, string text)
        {
            // Finds the list entry shown for the item at index, then the child text by name
            // ("Name" or "Amount").
            return ((UILimitedListNoData)TestEngine.Get(card, "m_ItemsOffered")).GetInstanceAtDataIndex(index).Find(text).GetComponent<Text>().text;
        }

        // Job: the special-offer card.
        [Fact]
        public void SpecialOfferCardShowsItsOfferAndLayoutThenThePricesAndBuysIt()
        {
            // The store fails to start, so the card is first shown without prices.
            BankManager bank = Boot(null, () => StandInStore.initializationFails = true);
            // maxAmount 3 with none bought: the title ends with the remaining count 3. The offer
            // started an hour ago and runs 5 hours.
            SpecialOffer offer = AddOffer(Starter, 3, DateTime.UtcNow.AddHours(-1), 5 * 3600);
            SpecialOfferLayout card = BuildCard();
            card.SetSpecialOffer(Definition(Starter));
            EngineHost.RunFrames(2);

            // The title, name, colour and discount texts come from the Starter layout. The two
            // items fill two of the three slots, the second showing its 10 matches.
            Assert.Equal(I18N.GetFormat("ID_SPECIAL_OFFER_STARTER_TITLE") + I18N.Format("ID_SPECIAL_OFFER_REMAINING", 3), CardText(card, "m_TitleOffer"));
            Assert.Equal(I18N.GetFormat("ID_SPECIAL_OFFER_STARTER_NAME"), CardText(card, "m_TitleNamePack"));
            Assert.Equal(Util.GetColorFromStringHexa("FFD700"), ((Text)TestEngine.Get(card, "m_TitleNamePack")).color);
            Assert.Equal(I18N.GetFormat("ID_SPECIAL_OFFER_STARTER_DISCOUNT_BOT"), CardText(card, "m_TopRightTextBot"));
            Assert.Equal(I18N.GetFormat("ID_ITEM_HC"), ItemText(card, 0, "Name"));
            Assert.Equal("300", ItemText(card, 0, "Amount"));
            Assert.Equal("10", ItemText(card, 1, "Amount"));
            Animator animator = card.GetComponent<Animator>();
            // These are the layout triggers the Starter offer sets on the card animator.
            // HeaderLeft is checked as not set, alongside HeaderCentered.
            AssertTriggers(animator, "ResetState", "2Items", "HeaderCentered", "TopLeftLogoOn", "2LinesTopRightText", "MiddleItems",
                           "FakePriceLeft", "FakePriceOn", "MiddlePrice", "ThematicImageOn", "RightImage");
            Assert.False(animator.IsTriggerSet("HeaderLeft"));
            TimeLimitProgressBar bar = (TimeLimitProgressBar)TestEngine.Get(card, "m_TimeProgressBar");
            // The chrono ends 5 hours after the offer's start date, to within a second.
            Assert.InRange((bar.value.endDate - DateTime.FromOADate(offer.startDate).AddHours(5)).TotalSeconds, -1, 1);
            string chrono = CardText(card, "m_ChronoText");
            // The chrono text was written a moment before this read. So the assert accepts the end
            // time computed 0, 1 or 2 seconds ago, each formatted as the game formats remaining
            // times.
            Assert.Contains(chrono, new[] { 0, 1, 2 }.Select(late => I18N.Format("ID_SPECIALOFFER_ENDS_IN",
                UIUX.TimeSpanToSmartString(bar.value.endDate - DateTime.UtcNow.AddSeconds(-late), DataModel.UIConfiguration.TimeDisplayConfiguration.Context.OTHER))));
            Assert.Equal("N/A", CardText(card, "m_PriceText"));

            // Asked while the store is not ready: it connects and the player is told to wait.
            int tries = StandInStore.initializeCount;
            StandInStore.initializationFails = false;
            card.OnItemPurchaseRequested();
            Assert.Equal(tries + 1, StandInStore.initializeCount);
            Assert.Equal(I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT"), PopupText("m_InfoText").text);
            EngineHost.RunFrames(2);
            Assert.Empty(StandInStore.purchaseRequests);
            // Once connected, the card shows the store price 2.99 and the old price 9.99 beside
            // it.
            Assert.Equal("2.99 €", CardText(card, "m_PriceText"));
            Assert.Equal("9.99 €", CardText(card, "m_OldPrice"));

            // A second request, now with the store ready, sends one purchase for the Starter store
            // id. It records the offer popup as where the bank was reached from.
            card.OnItemPurchaseRequested();
            EngineHost.RunFrames(2);
            Assert.Equal(new[] { StoreId(Starter) }, StandInStore.purchaseRequests);
            Assert.Equal("SpecialOfferPopup", BankManager.m_BankScreenTriggerSourceName);
        }

        // Job: the world-map special-offer button.
        [Fact]
        public void WorldMapOfferButtonShowsTheCountAndNextEndingOfferAndRemembersTheClick()
        {
            Boot();
            // Starter has about 2 hours left and PACK_HC_3 about 8, so Starter is the next offer
            // to end.
            SpecialOffer starter = AddOffer(Starter, 1, DateTime.UtcNow.AddHours(-1), 3 * 3600);
            AddOffer("PACK_HC_3", 1, DateTime.UtcNow.AddHours(-1), 9 * 3600);
            GameObject parent = new GameObject("Parent", typeof(RectTransform));
            // The button's parent is passed in so the test can check that hiding the button hides
            // the parent too.
            SpecialOfferNotificationButton button = TestEngine.Build<SpecialOfferNotificationButton>(b =>
            {
                b.gameObject.AddComponent<Animator>();
                TestEngine.Set(b, "m_RedDotText", Add<Text>(b.transform, "Count"));
                TestEngine.Set(b, "m_RedDot", Add<Text>(b.transform, "RedDot").gameObject);
                TestEngine.Set(b, "m_TimeProgressBar", Add<TimeLimitProgressBar>(b.transform));
                TestEngine.Set(b, "m_LogoSpercialOffer", Add<Image>(b.transform, "Logo"));
            }, parent.transform);
            GameObject redDot = (GameObject)TestEngine.Get(button, "m_RedDot");

            // Initialising shows the red dot with the live offer count 2 and sets the ExistantLogo
            // trigger. The chrono runs to Starter's end, 3 hours after its start. Starter alone is
            // recorded as seen in the world-map popup list.
            button.Initialize(true);
            Assert.True(redDot.activeSelf);
            Assert.Equal("2", ((Text)TestEngine.Get(button, "m_RedDotText")).text);
            Assert.True(button.GetComponent<Animator>().IsTriggerSet("ExistantLogo"));
            TimeLimitProgressBar bar = (TimeLimitProgressBar)TestEngine.Get(button, "m_TimeProgressBar");
            Assert.InRange((bar.value.endDate - DateTime.FromOADate(starter.startDate).AddHours(3)).TotalSeconds, -1, 1);
            Assert.Equal(Starter, Game.currentGameState.playerProfileDB.player.inventory.listTimeSeenSpecialOfferWorldMapPopup.Single().idSpecialOffer);

            // The click stores the current UTC time as an OLE date, checked to within 5 seconds,
            // and hides the red dot.
            button.OnClick();
            Assert.InRange((DateTime.UtcNow - DateTime.FromOADate(Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked)).TotalSeconds, 0, 5);
            Assert.False(redDot.activeSelf);

            // Both offers bought out: the button and its parent hide.
            Bought(Game.currentGameState, Starter, 1);
            Bought(Game.currentGameState, "PACK_HC_3", 1);
            // When the chrono ends, the button counts the live offers again. Each offer had
            // maxAmount 1 and is now bought out, so none are live.
            button.OnChronoEnded();
            Assert.False(button.gameObject.activeSelf);
            Assert.False(parent.activeSelf);
        }

        // Job: the chest button and opening a chest.
        [Fact]
        public void ChestButtonShowsTheChestCountOrHidesAndOpensAChest()
        {
            Boot();
            // The special-offer badge lives inside the chest button display, which shows or hides
            // it along with the chest count.
            UpdateNotificationSpecialOffer offerBadge = TestEngine.Build<UpdateNotificationSpecialOffer>(b =>
            {
                TestEngine.Set(b, "m_Notification", Add<Image>(b.transform, "Badge").gameObject);
                TestEngine.Set(b, "m_NotificationText", Add<Text>(b.transform, "Count"));
            });
            ButtonChestDisplay chests = TestEngine.Build<ButtonChestDisplay>(b =>
            {
                TestEngine.Set(b, "m_ChestButton", Add<Image>(b.transform, "Button").gameObject);
                TestEngine.Set(b, "m_Image", Add<Image>(b.transform, "Icon"));
                TestEngine.Set(b, "m_Pastille", Add<TextIntView>(b.transform, "Pastille"));
                TestEngine.Set(b, "m_ButtonSpecilOffer", offerBadge);
            });
            GameObject chestButton = (GameObject)TestEngine.Get(chests, "m_ChestButton");
            GameObject badge = (GameObject)TestEngine.Get(offerBadge, "m_Notification");

            // With no chests and no offers, the chest button and the offer badge both stay hidden
            // after the update frames.
            chests.value = 0;
            EngineHost.RunFrames(2);
            Assert.False(chestButton.activeSelf);
            Assert.False(badge.activeSelf);

            AddOffer(Starter, 1, DateTime.UtcNow.AddHours(-1), 2 * 3600);
            PlayerProfile.Inventory inventory = Game.currentGameState.playerProfileDB.player.inventory;
            inventory.availableChests.Add(new ChestInstance() { chestClassId = "CHEST_GOLD_1" });
            inventory.availableChests.Add(new ChestInstance() { chestClassId = "CHEST_PREMIUM_1" });
            // Two chests and one live offer: the button shows, its pastille reads 2 and the badge
            // reads 1.
            chests.value = 2;
            EngineHost.RunFrames(2);
            Assert.True(chestButton.activeSelf);
            Assert.Equal(2, ((TextIntView)TestEngine.Get(chests, "m_Pastille")).value);
            Assert.True(badge.activeSelf);
            Assert.Equal("1", ((Text)TestEngine.Get(offerBadge, "m_NotificationText")).text);

            // Opening a chest brings up the bank's chest opening popup.
            chests.OpenChest();
            Assert.True(((GameObject)TestEngine.Get(BankManager.Instance, "m_ChestOpeningPopup")).activeSelf);
        }

        // Job: the IAP coach panel.
        [Fact]
        public void IapCoachPanelShowsItsPriceSellsTheCoachAndGoesToStaffOnceHired()
        {
            using (GameServer server = StartServer())
            {
                server.AcceptReceipts = true;
                Boot(server);
                // A Router is built so the panel's navigation can be read from its history after
                // the hire.
                Router router = TestEngine.Build<Router>();
                StaffIapClassView view = TestEngine.Build<StaffIapClassView>(v =>
                {
                    TestEngine.Set(v, "m_StaffAnimator", v.gameObject.AddComponent<Animator>());
                    foreach (string field in new[] { "m_SalaryIapStaff", "m_ContractDurationIapStaff", "m_NegociationTimeIapStaff", "m_StaffIapPriceText", "m_StaffIapDetailDescription" })
                        TestEngine.Set(v, field, Add<Text>(v.transform, field));
                    TestEngine.Set(v, "m_HireText", Add<I18NText>(v.transform, "Hire"));
                });
                Animator animator = (Animator)TestEngine.Get(view, "m_StaffAnimator");
                // STAFF_IAP_COACH is sold by the bank: the panel sets IapStaff and ToHire, shows
                // the store price 3.49, the unpaid-salary text and the confirm label.
                view.value = GameConfiguration.staffClasses.Single(staff => staff.staffClassId == "STAFF_IAP_COACH");
                EngineHost.RunFrames(2);
                AssertTriggers(animator, "IapStaff", "ToHire");
                Assert.Equal("3.49 €", ((Text)TestEngine.Get(view, "m_StaffIapPriceText")).text);
                Assert.Equal(I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_SALARY_UNPAID")),
                             ((Text)TestEngine.Get(view, "m_SalaryIapStaff")).text);
                Assert.Equal("ID_BANK_ADDITIONAL_STAFF_CONFIRM", ((I18NText)TestEngine.Get(view, "m_HireText")).formatId);

                // A queued paid purchase with receipts accepted hires the coach and sends the
                // router to /home/staff. The next update sets HiredOk.
                StandInStore.CompleteNextPurchase(StoreId("ADDITIONAL_STAFF"), "paid");
                view.OnStaffIapPurchaseClick();
                EngineHost.RunFrames(2);
                Assert.NotNull(PlayerHelpers.GetManagedPlayerProfile().inventory.GetStaffInstanceFromStaffClassID("STAFF_IAP_COACH"));
                Assert.Equal("/home/staff", router.history.Last().url);
                view.PerformUpdate();
                Assert.True(animator.IsTriggerSet("HiredOk"));

                // A coach the bank does not sell keeps the hire label and shows no price.
                animator.ResetTrigger("IapStaff");
                // A coach that is not an IAP product takes the NormalStaff trigger instead.
                view.value = GameConfiguration.staffClasses.Single(staff => staff.staffClassId == "STAFF_COACH_1");
                EngineHost.RunFrames(2);
                AssertTriggers(animator, "NormalStaff");
                Assert.False(animator.IsTriggerSet("IapStaff"));
            }
        }

        // The rules the world-map button and the offer card rest on.
        [Fact]
        public void SpecialOffersAreLiveWhileEnabledSoldNotBoughtOutAndInTheirWindow()
        {
            Boot();
            GameState state = Game.currentGameState;
            // Season 1, week 3: the date the offers' first-available year and week are compared
            // with.
            state.currentSeason = 1;
            state.currentWeek = 3;
            AddOffer(Starter, 2, DateTime.UtcNow.AddHours(-1), 5 * 3600);
            SpecialOfferManager offers = SpecialOfferManager.Instance;
            // One live offer, Starter, with 2 of 2 left. PACK_HC_1 has no offer, so the lookup
            // returns null.
            Assert.Equal(1, offers.GetIngameNotificationCount());
            Assert.Equal(2, offers.GetRemainingAmount(offers.GetSpecialOffer(Starter)));
            Assert.Null(offers.GetSpecialOffer("PACK_HC_1"));

            // Not sold in the bank, ended, not yet started, before its first week: not live.
            AddOffer("NOT_IN_BANK", 1, DateTime.UtcNow.AddHours(-1), 7200);
            // PACK_HC_2 started 3 hours ago and lasted 1, so it has ended. PACK_HC_3 starts in an
            // hour. Neither counts.
            AddOffer("PACK_HC_2", 1, DateTime.UtcNow.AddHours(-3), 3600);
            AddOffer("PACK_HC_3", 1, DateTime.UtcNow.AddHours(1), 3600);
            // PACK_SC_1 is in its time window but first available in week 4. The count stays at 1
            // until currentWeek reaches 4, then becomes 2.
            SpecialOffer later = AddOffer("PACK_SC_1", 1, DateTime.UtcNow.AddHours(-1), 7200);
            later.firstAvailableYear = 1;
            later.firstAvailableWeek = 4;
            Assert.Equal(1, offers.GetIngameNotificationCount());
            state.currentWeek = 4;
            Assert.Equal(2, offers.GetIngameNotificationCount());
            // PACK_SC_1 ends in an hour and Starter in four, so PACK_SC_1 is the next to end.
            Assert.Same(later, offers.GetNextEndedOffer());

            // The server's switch of a pack turns it off; buying it out too.
            state.segmentationData.serverConfigSpecialOffersEnabled.Add(new GameState.ServerConfigurationSpecialOfferEnabled() { packName = "PACK_SC_1", isEnabled = 0 });
            Assert.Equal(1, offers.GetIngameNotificationCount());
            // Two history records of one purchase each reach Starter's maxAmount of 2. No offer is
            // left, so there is no next ending offer.
            Bought(state, Starter, 1);
            Bought(state, Starter, 1);
            Assert.Equal(0, offers.GetIngameNotificationCount());
            Assert.Null(offers.GetNextEndedOffer());
        }

        [Fact]
        public void AnOfferWithoutAStartDateRunsFromTheFirstTimeItIsShown()
        {
            Boot();
            SpecialOffer offer = AddOffer(Starter, 1, DateTime.UtcNow, 5 * 3600);
            // A start date of 0 makes the offer run from the moment it is first asked for. That
            // moment is recorded in the player's first-seen list.
            offer.startDate = 0;
            TimeLimit first = SpecialOfferManager.Instance.GetTimeSpecialOffer(offer);
            Assert.InRange((DateTime.UtcNow - first.startDate).TotalSeconds, 0, 5);
            Assert.Equal(TimeSpan.FromHours(5), first.endDate - first.startDate);
            // Moving the first-seen time back 6 hours ends the 5-hour offer, so it is no longer
            // live.
            Game.currentGameState.playerProfileDB.player.inventory.listTimeFirstSeenSpecialOffer.Single().seenTime = DateTime.UtcNow.AddHours(-6).ToOADate();
            Assert.Equal(0, SpecialOfferManager.Instance.GetIngameNotificationCount());
        }

        [Fact]
        public void TheDiscountRunningNowIsTheOneApplied()
        {
            Boot();
            // A fresh segmentationData has no discounts, so none applies.
            Game.currentGameState.segmentationData = new GameState.SegmentationData();
            Assert.Null(DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(true));
            // Days -3 gives a discount from 3 days ago to 1 day ago, already over. Days -1 gives
            // one from yesterday to tomorrow, running now. Only the second applies.
            foreach (int days in new[] { -3, -1 })
                Game.currentGameState.segmentationData.serverDiscountsHC.Add(new DiscountHC() { startDate = DateTime.UtcNow.AddDays(days).ToOADate(), endDate = DateTime.UtcNow.AddDays(days + 2).ToOADate() });
            Assert.Same(Game.currentGameState.segmentationData.serverDiscountsHC[1], DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(false));
        }
    }
}
