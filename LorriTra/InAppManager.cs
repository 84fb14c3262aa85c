/*
 * Connects the game's bank to Unity Purchasing. Initialization registers the configured consumable
 * and non-consumable packs with the store, and purchases run in two steps: BuyProductID shows a
 * wait popup and records the pack in a persisted history list, then BuyProductAfterWaitDisplayed
 * calls the store. The store answers through ProcessPurchase or OnPurchaseFailed, which check the
 * receipt with the game server, grant the pack, update spend totals and saves, and send analytics.
 * The store references are static and shared by every instance. Initialize must run first, because
 * it supplies the popups and callbacks that the later steps use without null checks.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Purchasing;
using Debug = UnityEngine.Debug;

namespace LorriTra
{
    /// <summary>
    /// Being a MonoBehaviour lets Update drive the retry loop each frame. Implementing
    /// IStoreListener makes Unity Purchasing call OnInitialized, OnInitializeFailed,
    /// ProcessPurchase and OnPurchaseFailed on this object once it is passed to
    /// UnityPurchasing.Initialize.
    /// </summary>
    public class InAppManager : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Both references stay null until OnInitialized sets them, and IsInitialized requires
        /// both. Because they are static, a second instance created later sees an already
        /// initialized store, and its Initialize skips product registration.
        /// </summary>
        private static IStoreController m_StoreController; // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider;// The store-specific Purchasing subsystems.

        /// <summary>
        /// Receives the uppercase bank product id, meaning the store id with its prefix removed.
        /// ProcessPurchase invokes it both after a granted purchase and after a pack that could not
        /// be found or validated, so the bank screen can refresh either way.
        /// </summary>
        public delegate void RefreshInfosProduct(string purchaseProductId);
        private RefreshInfosProduct m_RefreshInfosProductBought;

        /// <summary>
        /// Receives true from OnInitialized and false from OnInitializeFailed. Since Update retries
        /// initialization every few seconds, a listener can get several false calls before a true
        /// one.
        /// </summary>
        public delegate void RefreshInfosStoreInitialized(bool success);
        private RefreshInfosStoreInitialized m_RefreshInfosStoreInitialized;

        /// <summary>
        /// Invoked only by ProcessPurchase, for a validated purchase that was already in the
        /// history list and whose store id differs from the purchase this session started.
        /// </summary>
        public delegate void ExternalPurchaseCompleted(string purchaseProductId);
        private ExternalPurchaseCompleted m_ExternalPurchaseCompleted;

        /// <summary>
        /// Both popups come from Initialize and are dereferenced directly in the purchase paths, so
        /// calling those paths before Initialize throws.
        /// </summary>
        private BankPopup m_BankPopup;
        private BaseAnimatorAppFlowView m_BankIAPErrorPopup;

        /// <summary>
        /// Accumulates Time.deltaTime while the store is not initialized. Once it passes
        /// m_RetryTimerDelay, Update calls InitializePurchasing again and sets it back to zero.
        /// </summary>
        private float m_RetryTimer;
        public float m_RetryTimerDelay = 5f;
        /// <summary>
        /// Stays false until Initialize has stored the popups and callbacks, which keeps Update
        /// from starting store initialization on its own before that.
        /// </summary>
        public bool m_CanRetryBankInitialization = false;

        /// <summary>
        /// Holds the product between BuyProductID and BuyProductAfterWaitDisplayed. It is set to
        /// null as soon as the purchase is handed to the store, so a repeated call does not buy
        /// twice.
        /// </summary>
        private Product productToBuyWhenWaitEnded = null;

        /// <summary>
        /// Started in BuyProductID and stopped in SendEventInAppPurchaseFinished, which reports the
        /// elapsed seconds as the purchase duration and then resets it. A purchase that reaches the
        /// callbacks without BuyProductID in this session reports whatever time the watch holds,
        /// zero if it was never started.
        /// </summary>
        private Stopwatch watch = new Stopwatch();

        /// <summary>
        /// Store-specific id of the purchase that this session passed to InitiatePurchase.
        /// ProcessPurchase compares it with each delivered product to tell this session's purchase
        /// apart from others.
        /// </summary>
        private string m_CurrentStoreProductId = string.Empty;

        /// <summary>
        /// PlayerPrefs key under which the history list is stored as a string array, read in
        /// Initialize and rewritten whenever an entry is added or removed.
        /// </summary>
        private const string m_PlayerPrefBankHistoryKey = "BANK_HISTORY";
        //Files a log in case we have to check it after a crash on started payment.
        List<string> m_BankPurchasesQueueHistory = new List<string>();
        /// <summary>
        /// The store id most recently added by BuyProductID. OnPurchaseFailed removes this entry
        /// rather than one derived from the failed product.
        /// </summary>
        string m_LastAddedPurchaseHistory;

        /// <summary>
        /// Stores the callbacks and popups, and gives the bank popup a reference back to this
        /// manager. Store setup starts only if no static controller exists yet. It then allows
        /// retries and reloads the history list from PlayerPrefs. With forceConsumeIap set, every
        /// pack is registered as consumable on this first attempt.
        /// </summary>
        public void Initialize(BankPopup bankPopup, BaseAnimatorAppFlowView bankIAPErrorPopup, RefreshInfosProduct refreshInfosProductBought = null, RefreshInfosStoreInitialized refreshInfosStoreInitialized = null, ExternalPurchaseCompleted externalPurchaseCompleted = null, bool forceConsumeIap = false)
        {
            LogManager.DebugLog("InAppManager> Starting Initialize !", "Bank");
            m_RefreshInfosProductBought = refreshInfosProductBought;
            m_RefreshInfosStoreInitialized = refreshInfosStoreInitialized;
            m_ExternalPurchaseCompleted = externalPurchaseCompleted;
            m_BankPopup = bankPopup;
            m_BankIAPErrorPopup = bankIAPErrorPopup;
            bankPopup.m_InAppManager = this;
            // Initialization is skipped whenever a controller already exists, since the static
            // fields outlive this instance. InitializePurchasing also returns early when
            // initialized, so this check mainly avoids the log and builder work.
            if (m_StoreController == null)
            {
                InitializePurchasing(forceConsumeIap);
            }

            // Set after the first attempt, so if that attempt aborts or fails, Update starts
            // retrying from the next frame onward.
            m_CanRetryBankInitialization = true;

            // Clearing first makes repeated Initialize calls rebuild the list from PlayerPrefs
            // instead of appending the same entries twice, so memory and storage hold the same
            // contents.
            m_BankPurchasesQueueHistory.Clear();
            var savedHistory = PlayerPrefsX.GetStringArray(m_PlayerPrefBankHistoryKey);
            foreach (string purchaseKey in savedHistory)
            {
                m_BankPurchasesQueueHistory.Add(purchaseKey);
                LogManager.DebugLog("IAP> Found purchases in history Queue : " + purchaseKey, "Bank");
            }
        }

        /// <summary>
        /// Retries store setup only while it is uninitialized and Initialize has enabled retries.
        /// Retries call InitializePurchasing with no argument, so they register packs with their
        /// configured types even if Initialize asked for forceConsumeIap.
        /// </summary>
        public void Update()
        {
            if (!IsInitialized())
            {
                if (m_CanRetryBankInitialization)
                {
                    m_RetryTimer += Time.deltaTime;
                    // At 60 frames per second, deltaTime is about 0.0167, so with the default
                    // delay of 5 the timer passes it after roughly 300 frames. The reset that
                    // follows also applies when InitializePurchasing returns early for a missing
                    // profile.
                    if (m_RetryTimer > m_RetryTimerDelay)
                    {
                        InitializePurchasing();
                        m_RetryTimer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns early when already initialized or when no player profile is loaded. Otherwise it
        /// builds a configuration from the bank pack list and hands it to
        /// UnityPurchasing.Initialize. The result arrives later through OnInitialized or
        /// OnInitializeFailed, not as a return value.
        /// </summary>
        public void InitializePurchasing(bool forceConsumeIap = false)
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // The game state may not be loaded yet, so abort while the player profile is missing
            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            // Returning here leaves m_RetryTimer untouched. Update resets it after the call, so
            // the next attempt comes one full delay later.
            if (playerProfile == null)
            {
                LogManager.DebugLog("IAP> InitalizePurchasing> Abort because playerProfile not loaded", "Bank");
                return;
            }

            LogManager.DebugLog("IAP> *** InitializePurchasing *** ", "Bank");
            m_RetryTimer = 0;

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Walks every entry of GameConfiguration.bankPurchases. Entries whose productType is
            // neither Consumable nor NonConsumable are not registered with the store at all.
            for (int i = 0; i < GameConfiguration.bankPurchases.Length; ++i)
            {
                if (GameConfiguration.bankPurchases[i].productType == IAPType.Consumable || GameConfiguration.bankPurchases[i].productType == IAPType.NonConsumable)
                {
                    var storeId = BankManager.GetStoreId(GameConfiguration.bankPurchases[i]);
                    // A pack with an empty store id for this platform is left out of the
                    // configuration, so the store never offers it and lookups by that id return
                    // nothing.
                    if (storeId != string.Empty && storeId != string.Empty && storeId.Length > 0)
                    {
                        if (forceConsumeIap)
                        {
                            builder.AddProduct(storeId, UnityEngine.Purchasing.ProductType.Consumable);
                        }
                        else
                        {
                            // The cast converts by numeric value, so the IAPType members accepted
                            // above must carry the same values as the matching Unity ProductType
                            // members for the store to get the intended type.
                            builder.AddProduct(storeId, (UnityEngine.Purchasing.ProductType)GameConfiguration.bankPurchases[i].productType);
                        }
                        LogManager.DebugLog("IAP> Initialize Product : \n" + storeId, "Bank");
                    }
                }
            }

            // Passing this as the listener is what routes the later store callbacks to this class.
            // IsInitialized stays false until OnInitialized runs.
            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Both references are needed: the controller for purchases and product lookups, and the
        /// extension provider for the Apple restore in RestorePurchases.
        /// </summary>
        public bool IsInitialized()
        {
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// Builds the final purchase report from the profile, game state, store product, pack
        /// definition and any active discount, then sends storePurchaseFinished. When errorType is
        /// "None", it also sends the purchase, spend-bucket and price-threshold events. Any
        /// exception is logged and not passed on, so analytics problems do not affect the purchase
        /// result.
        /// </summary>
        private void SendEventInAppPurchaseFinished(string errorType, string result, BankPurchasesDefinition definition)
        {
            try
            {
                // Stopping here fixes the duration reported below to the time since BuyProductID
                // started the watch.
                watch.Stop();

                PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
                // Without a loaded profile nothing is reported, but the stopwatch is still reset
                // below.
                if (playerProfile != null)
                {
                    int inGameLevel = playerProfile.inventory.experienceLevel;
                    int inGameRank = playerProfile.gameplay.rank;
                    float tennisLevel = AppAnalytics.GetTennisLevelAnalytics();
                    // Energy is floored before reporting, for example 7.9 becomes 7.
                    int cardCount = Mathf.FloorToInt(playerProfile.inventory.energy);
                    int softCurrencyCount = playerProfile.inventory.softCurrency;
                    int hardCurrencyCount = playerProfile.inventory.hardCurrency;
                    int currentSeason = Game.currentGameState.currentSeason;
                    int currentWeek = Game.currentGameState.currentWeek;
                    int totalPlayedTimeInHours = PlayerHelpers.GetTotalTimePlayedInHours();
                    int totalPlayTimeInSeconds = PlayerHelpers.GetTotalTimePlayedInSeconds();
                    int totalCalendarDaysPlayed = PlayerHelpers.GetCalendarTimePlayedInDays();
                    // These defaults are what gets reported when the store product or the
                    // definition is missing, for example currency "Invalid" and price 0.
                    string productCurrency = "Invalid";
                    float productPrice = 0f;
                    string productIdString = string.Empty;
                    string productName = string.Empty;
                    int contentCount = 0;
                    float productStorePrice = 0f;
                    bool sendToAnalytics = true;
                    string productTierAndroid = string.Empty;
                    string productTierIOs = string.Empty;
                    string segmentId = "<unknown>";
                    string segmentTags = "<unknown>";
                    float teamLevelPaidInApp = 0f;
                    string brandSegment = "<unknown>";
                    string transactionID = "<unknown>";
                    // Segmentation values are read only when both the game state and its
                    // segmentation data exist. Otherwise "<unknown>" is reported.
                    if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
                    {
                        segmentId = Game.currentGameState.segmentationData.segmentId;
                        segmentTags = Game.currentGameState.segmentationData.segmentTags;
                    }

                    if (Game.currentGameState != null)
                    {
                        teamLevelPaidInApp = Game.currentGameState.amountPaidInApp;
                    }

                    var product = BankManager.Instance.GetIAPProduct(BankManager.GetStoreId(definition));
                    if (product != null)
                    {
                        // localizedPrice is a decimal in the store's currency and is narrowed to
                        // float for analytics. productStorePrice below comes from the
                        // configuration instead.
                        productPrice = (float)product.metadata.localizedPrice;
                        productCurrency = product.metadata.isoCurrencyCode;
                        transactionID = product.transactionID;
                    }

                    if (definition != null)
                    {
                        productIdString = definition.productId;

                        // Special offer packs take their name from the special offer layout for
                        // the product, if one is found. Every other category uses the localized
                        // title.
                        if (definition.bankCategory == BankCategory.SpecialOfferPack)
                        {
                            SpecialOfferLayoutConfig layout = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout(definition.productId) : null;
                            if (layout != null)
                            {
                                productName = layout.topNamePackID;
                            }
                        }
                        else
                        {
                            productName = I18N.GetFormat(definition.titleId);
                        }

                        contentCount = definition.effectValue1;
                        productStorePrice = definition.productStorePrice;
                        // Any nonzero value in the configuration turns reporting on, and zero
                        // suppresses every event in the block below.
                        sendToAnalytics = (definition.sendToAnalytics != 0);
                        productTierAndroid = definition.tierAndroid;
                        productTierIOs = definition.tierIOS;
                    }
                    if (BankManager.m_BankScreenTriggerSourceName != null)
                    {
                        brandSegment = BankManager.m_BankScreenTriggerSourceName;
                    }

                    if (sendToAnalytics)
                    {
                        var productIdForPromotionTags = definition.productId;
                        var discount = 0;

                        // detect current discount codes
                        var discountHC = DiscountBankManager.Instance.GetCurrentAppliableDiscountDefinition(true);
                        if (discountHC != null)
                        {
                            foreach (var discountProduct in discountHC.item)
                            {
                                if (discountProduct.packNewID == definition.productId)
                                {
                                    productIdForPromotionTags = discountProduct.packOriginalID;
                                    discount = discountProduct.discount;
                                }
                            }
                        }

                        LogManager.DebugLog("storePurchaseFinished> " + BankManager.m_BankScreenTriggerSourceName, "Bank");
                        // Duration is the stopped watch's total seconds. The screen name comes
                        // from the live game state at the moment of reporting.
                        AppAnalytics.storePurchaseFinished(brandSegment, Game.gameState.screenName.ToString(), errorType, (float)watch.Elapsed.TotalSeconds, result, productIdString, productName, contentCount, productStorePrice, inGameLevel, inGameRank, tennisLevel, cardCount, softCurrencyCount, hardCurrencyCount, currentSeason, currentWeek, totalPlayedTimeInHours, totalCalendarDaysPlayed, productCurrency, productPrice, productTierAndroid, productTierIOs, totalPlayTimeInSeconds, segmentId, segmentTags, productIdForPromotionTags, discount);

                        // "None" is the success marker. Failure paths pass a failure reason name
                        // or "Receipt Validation Failed", which skips the events below.
                        if (errorType == "None")
                        {
                            AppAnalytics.afPurchase(productCurrency, productPrice, contentCount, productIdString, productStorePrice, totalPlayedTimeInHours, totalCalendarDaysPlayed, productTierAndroid, productTierIOs, totalPlayTimeInSeconds, segmentId, segmentTags, teamLevelPaidInApp, transactionID);
                        }

                        if (errorType == "None")
                        {
                            // ProcessPurchase has already added this pack's price to
                            // amountPaidInApp before calling this method, so the total-spent
                            // bucket includes the current purchase.
                            SendIAPProductPurchasedEvent(productStorePrice);
                            SendIAPTotalAmountSpentEvent();
                            SendIAPProductPurchasedPriceSuperiorToXEvent(productStorePrice);
                            AppAnalytics.fbPurchase(productIdString, productStorePrice);
                        }
                    }
                }

                watch.Reset();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("Exception while sending Purchase analytics : " + e);
            }
        }

        /// <summary>
        /// Sends one of the two intermediate purchase events, chosen by iapEvent: the store
        /// feedback step or the server validation step. Any other name only logs. Fields default to
        /// "&lt;undefined&gt;" when the store product or definition is missing, and futurePrice is
        /// the configured store price.
        /// </summary>
        private void SendIapCustomAnalytics(string iapEvent, string result, BankPurchasesDefinition definition, string errorMsg = "None")
        {
            string productCurrency = "<undefined>";
            string productIdString = "<undefined>";
            string productName = "<undefined>";
            int contentCount = 0;
            float futurePrice = 0.0f;
            string transactionID = "<undefined>";

            // The product lookup returns null before initialization or for unavailable products,
            // which leaves currency and transaction id at their defaults.
            var product = BankManager.Instance.GetIAPProduct(BankManager.GetStoreId(definition));
            if (product != null)
            {
                productCurrency = product.metadata.isoCurrencyCode;
                transactionID = product.transactionID;
            }

            if (definition != null)
            {
                productIdString = definition.productId;
                if (definition.bankCategory == BankCategory.SpecialOfferPack)
                {
                    SpecialOfferLayoutConfig layout = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout(definition.productId) : null;
                    if (layout != null)
                    {
                        productName = layout.topNamePackID;
                    }
                }
                else
                {
                    productName = I18N.GetFormat(definition.titleId);
                }

                contentCount = definition.effectValue1;
                futurePrice = definition.productStorePrice;
            }

            LogManager.DebugLog("SendIapCustomAnalytics", "Bank");
            // Matching is on the exact event string, so a caller that misspells a name sends
            // nothing beyond the log line.
            if (iapEvent == "iapFirstFeedbackFromStore") // 1st IAP event
            {
                LogManager.DebugLog("IapFirstFeedbackFromStore : " + result, "Bank");
                AppAnalytics.IapFirstFeedbackFromStore(result, productIdString, productName, contentCount, futurePrice, productCurrency, transactionID);
            }
            else if (iapEvent == "iapDorrobexServerValidation") // 2nd IAP event
            {
                LogManager.DebugLog("iapDorrobexServerValidation : " + result + " " + errorMsg, "Bank");
                AppAnalytics.IapDorrobexServerValidation(result, errorMsg, productIdString, productName, contentCount, futurePrice, productCurrency, transactionID);
            }
        }

        /// <summary>
        /// Puts a single purchase into exactly one price bucket, with each lower bound included.
        /// For example, 19.99 falls in 10 to 20, exactly 20 falls in 20 to 30, and 100 or more goes
        /// to the top bucket.
        /// </summary>
        private void SendIAPProductPurchasedEvent(float itemStoreCost)
        {
            if (itemStoreCost < 10f)
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroInferiorTo10);
            }
            else if (itemStoreCost < 20f)
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroBetween10And20);
            }
            else if (itemStoreCost < 30f)
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroBetween20And30);
            }
            else if (itemStoreCost < 50f)
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroBetween30And50);
            }
            else if (itemStoreCost < 100f)
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroBetween50And100);
            }
            else
            {
                AppAnalytics.IapProductPurchased(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorTo100);
            }
        }

        /// <summary>
        /// Unlike the bucket method, the checks are independent, so every threshold at or below the
        /// price fires. For example, 4.99 sends the 0.99, 1.99, 3.49 and 4.99 events, four in
        /// total.
        /// </summary>
        private void SendIAPProductPurchasedPriceSuperiorToXEvent(float itemStoreCost)
        {
            if (itemStoreCost >= 0.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo0_99);
            }
            if (itemStoreCost >= 1.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo1_99);
            }
            if (itemStoreCost >= 3.49f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo3_49);
            }
            if (itemStoreCost >= 4.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo4_99);
            }
            if (itemStoreCost >= 5.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo5_99);
            }
            if (itemStoreCost >= 7.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo7_99);
            }
            if (itemStoreCost >= 9.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo9_99);
            }
            if (itemStoreCost >= 14.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo14_99);
            }
            if (itemStoreCost >= 19.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo19_99);
            }
            if (itemStoreCost >= 29.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo29_99);
            }
            if (itemStoreCost >= 39.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo39_99);
            }
            if (itemStoreCost >= 49.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo49_99);
            }
            if (itemStoreCost >= 99.99f)
            {
                AppAnalytics.IapProductPurchasedPriceSuperiorToX(AppAnalytics.EventName.PurchaseProductStorePriceInEuroSuperiorOrEqualTo99_99);
            }
        }

        /// <summary>
        /// Buckets the running total after this purchase. With no game state, or a total below 5,
        /// nothing is sent. For example, a total of 12.5 sends the 10 to 15 event.
        /// </summary>
        private void SendIAPTotalAmountSpentEvent()
        {
            if (Game.currentGameState != null && Game.currentGameState.amountPaidInApp >= 5)
            {
                if (Game.currentGameState.amountPaidInApp < 10f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween5And10);
                }
                else if (Game.currentGameState.amountPaidInApp < 15f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween10And15);
                }
                else if (Game.currentGameState.amountPaidInApp < 20f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween15And20);
                }
                else if (Game.currentGameState.amountPaidInApp < 30f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween20And30);
                }
                else if (Game.currentGameState.amountPaidInApp < 50f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween30And50);
                }
                else if (Game.currentGameState.amountPaidInApp < 100f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween50And100);
                }
                else if (Game.currentGameState.amountPaidInApp < 200f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween100And200);
                }
                else if (Game.currentGameState.amountPaidInApp < 500f)
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountBetween200And500);
                }
                else
                {
                    AppAnalytics.IapTotalSpentAmountReached(AppAnalytics.EventName.TotalSpentAmountSuperiorTo500);
                }
            }
        }

        /// <summary>
        /// Second step of a purchase, run after the wait popup is shown. The store id is recorded
        /// before InitiatePurchase, so ProcessPurchase can recognise this session's purchase even
        /// if the store calls back at once. Does nothing when no product is pending.
        /// </summary>
        public void BuyProductAfterWaitDisplayed()
        {
            if (productToBuyWhenWaitEnded != null)
            {
                m_CurrentStoreProductId = productToBuyWhenWaitEnded.definition.storeSpecificId;

                m_StoreController.InitiatePurchase(productToBuyWhenWaitEnded);
                productToBuyWhenWaitEnded = null;
            }
        }

        /// <summary>
        /// First step of a purchase. It starts the stopwatch, and if the store is ready and the
        /// product is available, persists a history entry, shows the wait popup and keeps the
        /// product for BuyProductAfterWaitDisplayed. Otherwise it shows an invalid-product or
        /// offline popup. The id must be the store id, since it is looked up in the controller's
        /// products.
        /// </summary>
        public void BuyProductID(string storeProductId)
        {
            watch.Start();

            try
            {
                // If Purchasing has been initialized ...
                if (IsInitialized())
                {
                    // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                    Product product = m_StoreController.products.WithID(storeProductId);

                    // If the look up found a product for this device's store and that product is ready to be sold ... 
                    if (product != null && product.availableToPurchase)
                    {
                        // ... display wait info
                        string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_IN_PROGRESS");
                        string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT");
                        bool bankInteractable = false;
                        bool bankSkipAnimation = false;

                        //Adding pack to ongoing in history Queue
                        m_BankPurchasesQueueHistory.Add(storeProductId);
                        // Saving right away writes the entry to disk before any payment starts,
                        // rather than waiting for Unity to flush PlayerPrefs later.
                        m_LastAddedPurchaseHistory = storeProductId;
                        PlayerPrefsX.SetStringArray(m_PlayerPrefBankHistoryKey, m_BankPurchasesQueueHistory.ToArray());
                        PlayerPrefs.Save();
                        LogManager.DebugLog("IAP> Adding in history Queue : " + storeProductId, "Bank");

                        // The popup is not interactable and shows the wait icon. Nothing is sent
                        // to the store until BuyProductAfterWaitDisplayed is called.
                        m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Wait, storeProductId);
                        // ... buy the product and wait for BuyProductAfterWaitDisplayed ...
                        productToBuyWhenWaitEnded = product;
                    }
                    else
                    {
                        // ... else display fail
                        string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_INVALID");
                        string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP");
                        bool bankInteractable = true;
                        bool bankSkipAnimation = false;
                        // The failure popups are interactable, so the player can dismiss them. No
                        // history entry is written on these paths.
                        m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Fail, storeProductId);
                    }
                }
                else
                {
                    // ... else display fail
                    string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_OFFLINE");
                    string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TRY_AGAIN");
                    bool bankInteractable = true;
                    bool bankSkipAnimation = false;
                    m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Fail, storeProductId);
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are only logged. The stopwatch started above keeps running until the
                // next report stops it.
                LogManager.DebugLog("BuyProductID: FAIL. Exception during purchase. " + e, "Bank");
            }
        }

        /// <summary>
        /// Restores earlier transactions on iPhone and macOS players, behind a wait popup. Restored
        /// purchases are delivered one by one through ProcessPurchase, so the callback below only
        /// handles a failed restore. When the store is not ready, an offline popup is shown
        /// instead.
        /// </summary>
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... display offline info and fail gracefully
                string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_OFFLINE");
                string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TRY_AGAIN");
                bool bankInteractable = true;
                bool bankSkipAnimation = false;
                // The last argument is the product id passed to the popup. These restore paths
                // pass fixed pack ids rather than a purchased product.
                m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Fail, "ID_PACK_HC");
                return;
            }

            // Issue request to Apple to restore purchases
            // Information causes a user authentication dialog to appear.
            // If user denies, should discover no previously purchased transactions.
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... declare restore request has been made ...
                string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_RESTORE");
                string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT");
                bool bankInteractable = false;
                bool bankSkipAnimation = false;
                m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Wait, "ID_PACK_HC");

                // ... fetch the Apple store-specific subsystem ...
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // ... begin restoring purchases
                apple.RestoreTransactions((result) =>
                {
                    // ... otherwise this will occur when a purchase completes
                    LogManager.DebugLog("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.", "Bank");

                    // On success nothing is shown here. The wait popup stays until a
                    // ProcessPurchase for a restored item replaces it. The lambda reuses the
                    // captured locals to build the failure popup.
                    if (result == false)
                    {
                        // ... display fail info
                        bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_FAIL");
                        bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP");
                        bankInteractable = true;
                        bankSkipAnimation = false;
                        m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Fail, "ID_PACK");
                    }
                });
            }
            else
            {
                // Other platforms only get a log line and no popup. Non-consumables are instead
                // checked by ManualRestorePurchaseAndroid each time initialization succeeds.
                LogManager.DebugLog("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform, "Bank");
            }
        }

        // START STORE LISTENER CALLBACKS

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Stores the store references, which makes IsInitialized true and stops Update's
            // retries. It then notifies the listener and checks non-consumable receipts.
            LogManager.DebugLog("InAppManager> OnInitialized: PASS", "Bank");
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;

            if (m_RefreshInfosStoreInitialized != null)
            {
                m_RefreshInfosStoreInitialized.Invoke(true);
            }

            // Runs after every successful initialization, whatever the platform, because the
            // method itself has no platform check.
            ManualRestorePurchaseAndroid();
        }

        /// <summary>
        /// The store references stay null, so Update keeps retrying every m_RetryTimerDelay seconds
        /// while retries are enabled.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            LogManager.DebugLog("InAppManager> OnInitializeFailed InitializationFailureReason : \n" + error, "Bank");

            if (m_RefreshInfosStoreInitialized != null)
            {
                m_RefreshInfosStoreInitialized.Invoke(false);
            }
        }

        /// <summary>
        /// Store callback for each purchased or restored transaction. It derives the bank pack id,
        /// validates the receipt with the game server, and grants the pack only when the definition
        /// exists and validation passed. Only that success path returns Complete. Every other
        /// outcome, including exceptions in the final steps, returns Pending, so the store delivers
        /// the transaction again later.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            if (!BankManager.Instance.IsGameReadyForBank())
            {
                LogManager.DebugLog("ProcessPurchase> Game not ready for IAP (pending)", "Bank");
                // Pending leaves the transaction open without granting anything, so the store
                // offers it again once the game is ready.
                return PurchaseProcessingResult.Pending;
            }

            bool validPurchase = true;
            BankPurchasesDefinition theBankPackDefinition = null;
            string purchaseProductId = string.Empty;
            LogManager.DebugLog("ProcessPurchase> *** ProcessPurchase *** ", "Default");

            // Retrieve Purchase id sent by Unity IAP
            var productIDwDomain = "com.dorrobex.topseedtennis.";
            // Remove drops as many leading characters as the prefix has, without checking that
            // they match it. An id made of the prefix followed by "abc" becomes "abc", then "ABC"
            // after ToUpper.
            purchaseProductId = args.purchasedProduct.definition.id.Remove(0, productIDwDomain.Length);
            purchaseProductId = purchaseProductId.ToUpper();

            // Null when no bank pack has this id. Validation still runs, but the grant below is
            // skipped.
            theBankPackDefinition = BankManager.Instance.GetBankPurchaseDefinition(purchaseProductId);

            LogManager.DebugLog("Process Purchase called => " + purchaseProductId, "Bank");

            // IAP PROCESSING
            if (validPurchase)
            {
                // sending analytics step 1 : store receipt validation performed => Receipt validation successfull
                try
                {
                    // The first event always reports "OK" at this point, before the server has
                    // checked anything.
                    SendIapCustomAnalytics("iapFirstFeedbackFromStore", "OK", theBankPackDefinition);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogWarning("IAP> Error while sending analytics iapFirstFeedbackFromStore : " + e);
                }

                // retrieving values for validation
                PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
                string fullName = "undefined";
                if (playerProfile != null && playerProfile._source != null)
                {
                    fullName = PlayerHelpers.GetFullName(playerProfile._source.personal, (playerProfile.id.type == ProfileType.Joker));
                }

                // Each Add runs inside one try, so an exception keeps the fields added before it
                // and skips the rest.
                Dictionary<string,string> userData = new Dictionary<string, string>();
                try
                {
                    userData.Add("currency", args.purchasedProduct.metadata.isoCurrencyCode);
                    userData.Add("store_specific_id", args.purchasedProduct.definition.storeSpecificId);
                    userData.Add("unity_iap_id", args.purchasedProduct.definition.id);
                    userData.Add("title", args.purchasedProduct.metadata.localizedTitle);
                    userData.Add("price_txt", args.purchasedProduct.metadata.localizedPriceString);
                    userData.Add("price", args.purchasedProduct.metadata.localizedPrice.ToString());
                    userData.Add("description", args.purchasedProduct.metadata.localizedDescription);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogWarning("IAP> Error while retrieving analytics fields: " + e);
                }

                try
                {
                    // A separate try ensures that a failure while adding the common fields keeps
                    // the store fields already collected.
                    AppAnalytics.AddCommonUserData(userData, true);
                    AppAnalytics.AddCommonGameData(userData);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogWarning("IAP> Error while adding analytics commonUserData and commonGameData fields: " + e);
                }

                // validation with the game server
                bool iapDorrobexServerValidationResult = false;
                string iapDorrobexServerValidationErrorMsg = string.Empty;
                try
                {
                    // The validation enumerator is advanced synchronously here, so ProcessPurchase
                    // returns only after it is exhausted. Each non-null value it yields is cast to
                    // string: "SUCCESS" marks a valid receipt, and any other value is kept as the
                    // error text.
                    IEnumerator coroutine = DorrobexServerManager.Instance.RequestIapServerValidation(args.purchasedProduct.receipt, args.purchasedProduct.transactionID, userData);
                    while (coroutine.MoveNext())
                    {
                        if (coroutine.Current != null)
                        {
                            string result = (string)coroutine.Current;
                            // Once any yielded value is not "SUCCESS", validPurchase stays false
                            // even if a later value succeeds. The combined check after this loop
                            // then rejects the purchase.
                            if (result != "SUCCESS")
                            {
                                validPurchase = false;
                                LogManager.DebugLog("ProcessPurchase> Server validation error\n", "Default");
                                iapDorrobexServerValidationErrorMsg = coroutine.Current.ToString();
                                if (iapDorrobexServerValidationErrorMsg == string.Empty)
                                {
                                    iapDorrobexServerValidationErrorMsg = "Unknown";
                                }
                            }
                            else
                            {
                                iapDorrobexServerValidationResult = true;
                                LogManager.DebugLog("ProcessPurchase> Server validation success\n", "Default");
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogWarning("IAP> Error while handling Dorrobex IAP server validation: " + e);
                    // On an exception, the full exception text becomes the error message, and the
                    // server result stays false.
                    iapDorrobexServerValidationErrorMsg = e.ToString();
                }

                // the purchase is only valid once the game server has confirmed the receipt
                validPurchase = validPurchase && iapDorrobexServerValidationResult;

                // sending analytics step2 : server receipt process
                if (iapDorrobexServerValidationResult == true)
                {
                    // The second analytics event reports the server result, with "None" as the
                    // message on success and the recorded error text on failure.
                    SendIapCustomAnalytics("iapDorrobexServerValidation", "OK", theBankPackDefinition, "None");
                }
                else
                {
                    SendIapCustomAnalytics("iapDorrobexServerValidation", "KO", theBankPackDefinition, iapDorrobexServerValidationErrorMsg);
                }
            }

            #region SIMULATE IAP
            // In the editor, validity is forced true whatever the server said. A matching pack
            // definition is still needed for the grant.
            if (Application.isEditor)
            {
                validPurchase = true;
            }
            #endregion

            #region TEST IAP VALIDATION
            // This check runs after the editor override, so in debug builds the flag wins and any
            // purchase takes the failure path.
            if (Debug.isDebugBuild && PersistentData.Instance.m_ForceInvalidIAP)
            {
                validPurchase = false;
                //Simulates invalid IAP to debug product helpers
            }
            #endregion

            // An exception anywhere in this block skips the remaining steps and ends in the
            // Pending return at the bottom.
            try
            {
                LogManager.DebugLog(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id), "Bank");

                // Do not pass further if we have not found purchased item or receipt is invalid!
                if (theBankPackDefinition != null && validPurchase)
                {
                    string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_SUCCESS");
                    string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP");
                    bool bankInteractable = true;
                    bool bankSkipAnimation = true;
                    BankPopup.IconState bankIconState = BankPopup.IconState.Success;
                    bool isANewPurchase = true;

                    var storeProductId = BankManager.GetStoreId(theBankPackDefinition);
                    // A store id already in the history list marks the purchase as not new. One
                    // matching entry is removed and the list is saved again. If the same pack was
                    // started twice, one copy stays.
                    if (m_BankPurchasesQueueHistory.Contains(storeProductId))
                    {
                        isANewPurchase = false;
                        m_BankPurchasesQueueHistory.Remove(storeProductId);
                        PlayerPrefsX.SetStringArray(m_PlayerPrefBankHistoryKey, m_BankPurchasesQueueHistory.ToArray());
                        PlayerPrefs.Save();
                        LogManager.DebugLog("IAP> Removing from history Queue : " + storeProductId, "Bank");
                    }

                    // The pack's effect is applied before the spend counters and analytics, so
                    // those reflect the granted purchase.
                    BankManager.Instance.ApplyBankPurchaseEffect(theBankPackDefinition);
                    if (Game.currentGameState != null)
                    {
                        // The running total adds the configured store price, not the store's
                        // localized price. Packs priced at 0 add nothing and are not counted as
                        // purchases.
                        Game.currentGameState.amountPaidInApp += theBankPackDefinition.productStorePrice;
                        if (theBankPackDefinition.productStorePrice > 0f)
                        {
                            Game.currentGameState.nbTotalPurchases++;
                        }
                        Game.currentGameState.currencyCode = BankManager.Instance.GetCurrencyCode(BankManager.GetStoreId(theBankPackDefinition));
                    }

                    // sending analytics step3 : receipt send to server result (done at the end, as it involves network resolution)
                    SendEventInAppPurchaseFinished("None", "OK", theBankPackDefinition);

                    // The success popup skips its animation and identifies the pack by the
                    // uppercase bank id.
                    m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, bankIconState, purchaseProductId);

                    if (m_RefreshInfosProductBought != null)
                    {
                        m_RefreshInfosProductBought.Invoke(purchaseProductId);
                    }

                    Debug.LogWarning("PurchaseProcessingResult.Complete ! => " + purchaseProductId);
                    // Applies to deliveries whose store id differs from the one
                    // BuyProductAfterWaitDisplayed recorded. If such a purchase was in the history
                    // list, it is added to the restored products and the external callback fires.
                    // The recorded id is cleared only on this branch.
                    if (args.purchasedProduct.definition != null && m_CurrentStoreProductId != args.purchasedProduct.definition.storeSpecificId)
                    {
                        if (!isANewPurchase)
                        {
                            BankManager.Instance.m_RestoredProducts.Add(purchaseProductId);
                            if (m_ExternalPurchaseCompleted != null)
                            {
                                m_ExternalPurchaseCompleted.Invoke(purchaseProductId);
                            }
                            LogManager.DebugLog("ProcessPurchase> RESTORE " + m_CurrentStoreProductId, "Bank");
                        }
                        m_CurrentStoreProductId = string.Empty;
                    }

                    // SAVE logic
                    // if IAP is done and not FTUE, saves are directly forced. Backup update is forced as well
                    if (BackupSaveManager.Instance.IsSaveValid(Game.currentGameState) &&
                        (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentWeek > 1 || PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.FullTimeForecast_1, true) || PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.FullTimeForecast_1_WithPetit, true)))
                    {
                        // Reached when the save is valid and the player is past season 1 week 1,
                        // or has done either forecast tutorial. For example, season 1 week 2
                        // qualifies. The weeks-since-backup counter is reset, and the backup file
                        // is overwritten with the current state.
                        BackupSaveManager.Instance.m_NumberOfWeekSinceBackup = 0;
                        BackupSaveManager.Instance.OverrideBackupWithMockup(Game.gameLogs, Game.currentGameState, DorrobexConstants.BackupCommonFileName);
                    }
                    else
                    {
                        // otherwise saves are directly forced to be consistent with PlayerPrefs
                        string[] alreadyBoughtStr = PlayerPrefsX.GetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE);
                        // The pack id is recorded in a separate PlayerPrefs list. A duplicate id
                        // is logged as an error and not added again.
                        List<string> alreadyBought = new List<string>(alreadyBoughtStr);
                        if (alreadyBought.Contains(purchaseProductId))
                        {
                            Debug.LogError("Already saved restored purchase");
                        }
                        else
                        {
                            alreadyBought.Add(purchaseProductId);
                            PlayerPrefsX.SetStringArray(PersistentData.Instance.KeyPlayerPrefExternalPurchaseRestoredFTUE, alreadyBought.ToArray());
                        }
                    }

                    // Returning Complete tells the store the transaction is finished, so it stops
                    // being delivered.
                    FacebookCloudManager.Instance.ResetUploadCooldown();
                    return PurchaseProcessingResult.Complete;
                }
                // Or ... an unknown product has been purchased by this user. Fill in additional products here....
                else
                {
                    // Failure path: either no matching pack or a rejected receipt. Analytics are
                    // sent only when the pack exists, the popups switch to the error popup, and
                    // the screen callback still fires before the Pending return.
                    LogManager.DebugLog("InAppManager> Error could not find purchased item : " + purchaseProductId + " or invalid receipt validation", "Bank");
                    
                    // sending analytics step2 : server receipt process
                    if (validPurchase == false && theBankPackDefinition != null)
                    {
                        SendEventInAppPurchaseFinished("Receipt Validation Failed", "Not OK", theBankPackDefinition);
                    }

                    m_BankPopup.Hide();
                    m_BankIAPErrorPopup.Show();

                    // EVENT DISPATCHING TO BANK SCREEN
                    if (m_RefreshInfosProductBought != null)
                    {
                        m_RefreshInfosProductBought.Invoke(purchaseProductId);
                    }
                }
            }
            catch (System.Exception e)
            {
                // The exception is logged, and control falls through to the Pending return below.
                Debug.LogWarning("IAP> Error during final purchase steps. Exiting with PurchaseProcessingResult.Complete.: " + e);
            }

            // NOTE THIS CALLBACK CAN BE CALLED MULTIPLE TIMES UNTIL WE RETURN COMPLETE !!
            // ULTRA IMPORTANT TO PREVENT UNWANTED CREDITS
            LogManager.DebugLog("IAP ERROR => PurchaseProcessingResult.Pending ! => " + purchaseProductId, "Bank");
            // Any path that did not return Complete above ends here and leaves the transaction
            // open.
            return PurchaseProcessingResult.Pending;
        }

        /// <summary>
        /// Store callback for a failed or cancelled purchase. It shows the failure popup, maps the
        /// product back to its pack definition, removes the last history entry this session added,
        /// and sends both analytics events with the failure reason as the error type.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            string bankInfo = I18N.GetFormat("ID_BANK_MESSAGE_IAP_FAIL");
            string bankInfoLower = I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP");
            bool bankInteractable = true;
            bool bankSkipAnimation = true;
            m_BankPopup.DisplayBankPopup(bankInfo, bankInfoLower, bankInteractable, bankSkipAnimation, BankPopup.IconState.Fail, product.definition.id);

            BankPurchasesDefinition theBankPackDefinition = null;
            if (product != null && product.definition != null)
            {
                theBankPackDefinition = BankManager.Instance.GetBankPurchaseDefinition(product.definition.id.Remove(0, "com.dorrobex.topseedtennis.".Length).ToUpper());
            }

            // The entry removed is the last one BuyProductID added, not one derived from the
            // failed product. If no purchase was started this session, the stored id is null and
            // nothing is removed.
            if (m_BankPurchasesQueueHistory.Contains(m_LastAddedPurchaseHistory))
            {
                m_BankPurchasesQueueHistory.Remove(m_LastAddedPurchaseHistory);
                PlayerPrefsX.SetStringArray(m_PlayerPrefBankHistoryKey, m_BankPurchasesQueueHistory.ToArray());
                PlayerPrefs.Save();
                LogManager.DebugLog("IAP> Removing from history Queue : " + m_LastAddedPurchaseHistory, "Bank");
            }

            // sending analytics
            SendIapCustomAnalytics("iapFirstFeedbackFromStore", "KO", theBankPackDefinition, "None");
            // The failure reason name is passed as errorType. Because it is not "None", the
            // success-only events are skipped.
            SendEventInAppPurchaseFinished(failureReason.ToString(), "Not OK", theBankPackDefinition);
        }

        // END STORE LISTENER CALLBACKS

        public string GetCurrencyCode(string storeId)
        {
            LogManager.DebugLog("InAppManager> Get Price : " + storeId, "Bank");
            // Returns the ISO currency code only for a product the store lists as available.
            // Otherwise it returns "N/A".
            if (m_StoreController != null)
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(storeId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    LogManager.DebugLog("InAppManager> Found Price : " + product.metadata.localizedPriceString, "Bank");
                    return product.metadata.isoCurrencyCode;
                }
            }
            return "N/A";
        }

        /// <summary>
        /// Returns the store's localized price as a float, or 0 when the store is not ready or the
        /// product is unavailable, so 0 also means unknown.
        /// </summary>
        public float GetPurchasePriceFloat(string storeId)
        {
            LogManager.DebugLog("InAppManager> Get Price : " + storeId, "Bank", false);
            if (m_StoreController != null)
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(storeId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    LogManager.DebugLog("InAppManager> Found Price : " + product.metadata.localizedPriceString, "Bank", false);
                    return (float)product.metadata.localizedPrice;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the store's formatted price text, which already includes the currency symbol, or
        /// "N/A" when the product cannot be sold.
        /// </summary>
        public string GetPurchasePrice(string storeId)
        {
            LogManager.DebugLog("InAppManager> Get Price : " + storeId, "Bank", false);
            if (m_StoreController != null)
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(storeId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    LogManager.DebugLog("InAppManager> Found Price : " + product.metadata.localizedPriceString, "Bank", false);
                    return product.metadata.localizedPriceString;
                }
            }
            return "N/A";
        }

        /// <summary>
        /// Checks only the controller, not the extension provider. Returns null for missing or
        /// unavailable products, which the analytics methods above treat as "no store data".
        /// </summary>
        public Product GetIAPProduct(string storeId)
        {
            if (m_StoreController != null)
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(storeId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    return product;
                }
            }
            return null;
        }

        /// <summary>
        /// Goes through the store products that hold a receipt and are of non consumable type.
        /// Checks if the player has bought such a product that is not yet in the inventory, then validates and applies it.
        /// </summary>
        private void ManualRestorePurchaseAndroid()
        {
            // Needs both a loaded profile and a store controller. Otherwise nothing is checked,
            // and nothing is retried until the next successful initialization.
            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile != null && m_StoreController != null)
            {
                // Every product the store knows is visited, but only non-consumables that carry a
                // receipt go further.
                foreach (Product prod in m_StoreController.products.all)
                {
                    if (prod.hasReceipt && prod.definition.type == UnityEngine.Purchasing.ProductType.NonConsumable)
                    {
                        LogManager.DebugLog("IAP> Found non consu purchase : " + prod.definition.id, "Bank");
                        var productIDwDomain = "com.dorrobex.topseedtennis.";
                        string purchaseProductId = prod.definition.id.Remove(0, productIDwDomain.Length);
                        purchaseProductId = purchaseProductId.ToUpper();
                        BankPurchasesDefinition theBankPackDefinition = BankManager.Instance.GetBankPurchaseDefinition(purchaseProductId);

                        // Packs without a bank definition, or already listed in the profile's
                        // non-consumable list, are skipped. Only missing ones are validated and
                        // granted.
                        if (theBankPackDefinition != null && !playerProfile._source.inventory.nonConsumableIapList.Contains(purchaseProductId))
                        {
                            LogManager.DebugLog("IAP> Found non consu purchase to restore :  " + purchaseProductId, "Bank");
                            Dictionary<string,string> userData = new Dictionary<string, string>();
                            try
                            {
                                userData.Add("currency", prod.metadata.isoCurrencyCode);
                                userData.Add("store_specific_id", prod.definition.storeSpecificId);
                                userData.Add("unity_iap_id", prod.definition.id);
                                userData.Add("title", prod.metadata.localizedTitle);
                                userData.Add("price_txt", prod.metadata.localizedPriceString);
                                userData.Add("price", prod.metadata.localizedPrice.ToString());
                                userData.Add("description", prod.metadata.localizedDescription);
                            }
                            catch (System.Exception e)
                            {
                                UnityEngine.Debug.LogWarning("IAP> Error while retrieving analytics fields: " + e);
                            }

                            try
                            {
                                AppAnalytics.AddCommonUserData(userData, true);
                                AppAnalytics.AddCommonGameData(userData);
                            }
                            catch (System.Exception e)
                            {
                                UnityEngine.Debug.LogWarning("IAP> Error while adding analytics commonUserData and commonGameData fields: " + e);
                            }

                            // validation with the game server
                            string iapDorrobexServerValidationErrorMsg = string.Empty;
                            try
                            {
                                // Same synchronous server check as in ProcessPurchase, but each
                                // "SUCCESS" value applies the pack effect directly. No popup,
                                // analytics, spend total or history update follows, and the error
                                // text is only kept locally.
                                IEnumerator coroutine = DorrobexServerManager.Instance.RequestIapServerValidation(prod.receipt, prod.transactionID, userData);
                                while (coroutine.MoveNext())
                                {
                                    if (coroutine.Current != null)
                                    {
                                        string result = (string)coroutine.Current;
                                        if (result != "SUCCESS")
                                        {
                                            LogManager.DebugLog("ProcessPurchase> Server validation error\n", "Default");
                                            iapDorrobexServerValidationErrorMsg = coroutine.Current.ToString();
                                            if (iapDorrobexServerValidationErrorMsg == string.Empty)
                                            {
                                                iapDorrobexServerValidationErrorMsg = "Unknown";
                                            }
                                        }
                                        else
                                        {
                                            BankManager.Instance.ApplyBankPurchaseEffect(theBankPackDefinition);
                                            LogManager.DebugLog("ProcessPurchase> Server validation success\n", "Default");
                                        }
                                    }
                                }
                            }
                            catch (System.Exception e)
                            {
                                UnityEngine.Debug.LogWarning("IAP> Error while handling Dorrobex IAP server validation: " + e);
                                iapDorrobexServerValidationErrorMsg = e.ToString();
                            }
                        }
                    }
                }
            }
        }
    }
}
