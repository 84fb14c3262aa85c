// Stand-in for Unity IAP (UnityEngine.Purchasing): the store behind it, with the host's and tests' controls.
// It answers unpaid: a purchase completes only when a test's own call asked for it (CompleteNextPurchase).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public static class StandInStore
    {
        /// <summary>Store id → price in EUR. A product missing here costs defaultPrice.</summary>
        public static readonly Dictionary<string, decimal> prices = new Dictionary<string, decimal>();
        public static decimal defaultPrice = 1.99m;
        public const string currency = "EUR";

        /// <summary>Host setting: initialisation fails (OnInitializeFailed(PurchasingUnavailable)).</summary>
        public static bool initializationFails;

        static readonly Dictionary<string, string> s_CompleteNext = new Dictionary<string, string>();
        static readonly Dictionary<string, string> s_Owned = new Dictionary<string, string>();
        static readonly List<string> s_PurchaseRequests = new List<string>();
        static readonly Dictionary<string, (string transactionId, string receipt)> s_Pending = new Dictionary<string, (string, string)>();
        static int s_NextTransaction;
        static Controller s_Controller;

        /// <summary>Store ids whose purchase was asked for, in order.</summary>
        public static IReadOnlyList<string> purchaseRequests => s_PurchaseRequests;
        /// <summary>Store ids of completed purchases the game answered Pending (delivered again at the next initialisation).</summary>
        public static IReadOnlyList<string> pendingPurchases => s_Pending.Keys.ToList();
        public static int initializeCount { get; private set; }

        static StandInStore() => ShipPrices();

        static void ShipPrices()
        {
            prices.Clear();
            prices["com.dorrobex.topseedtennis.pack_hc_1"] = 0.99m;
            prices["com.dorrobex.topseedtennis.pack_hc_2"] = 4.99m;
            prices["com.dorrobex.topseedtennis.pack_hc_3"] = 9.99m;
            prices["com.dorrobex.topseedtennis.pack_hc_4"] = 19.99m;
            prices["com.dorrobex.topseedtennis.pack_hc_5"] = 49.99m;
            prices["com.dorrobex.topseedtennis.pack_hc_6"] = 99.99m;
            prices["com.dorrobex.topseedtennis.pack_sc_1"] = 1.99m;
            prices["com.dorrobex.topseedtennis.pack_sc_2"] = 4.99m;
            prices["com.dorrobex.topseedtennis.unlimited_energy"] = 7.99m;
            prices["com.dorrobex.topseedtennis.additional_staff"] = 3.49m;
            prices["com.dorrobex.topseedtennis.pack_chest_1"] = 2.99m;
            prices["com.dorrobex.topseedtennis.energy_drink_1"] = 0.99m;
            prices["com.dorrobex.topseedtennis.starter_pack"] = 2.99m;
        }

        /// <summary>Test side: the next purchase of storeId is paid and carries this receipt payload.</summary>
        public static void CompleteNextPurchase(string storeId, string receipt) => s_CompleteNext[storeId] = receipt ?? "";

        /// <summary>Test side: the account owns this non-consumable (its receipt shows at initialisation and restore).</summary>
        public static void SetOwned(string storeId, string receipt) => s_Owned[storeId] = receipt ?? "";

        /// <summary>Host side: shipped prices, no owned products, nothing pending, initialisation succeeds.</summary>
        public static void Reset()
        {
            ShipPrices();
            defaultPrice = 1.99m;
            initializationFails = false;
            s_CompleteNext.Clear();
            s_Owned.Clear();
            s_PurchaseRequests.Clear();
            s_Pending.Clear();
            s_Controller = null;
            initializeCount = 0;
        }

        static string Receipt(string transactionId, string payload) =>
            JsonSerializer.Serialize(new Dictionary<string, string> { { "Store", "StandInStore" }, { "TransactionID", transactionId }, { "Payload", payload } });

        static void SetReceipt(Product product, string payload)
        {
            product.transactionID = "standin." + (++s_NextTransaction).ToString(CultureInfo.InvariantCulture);
            product.receipt = Receipt(product.transactionID, payload);
        }

        internal static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            initializeCount++;
            if (initializationFails)
            {
                listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
                return;
            }
            var products = builder.m_Products.Select(definition =>
            {
                decimal price = prices.TryGetValue(definition.id, out decimal p) ? p : defaultPrice;
                var product = new Product(definition, new ProductMetadata
                {
                    localizedPrice = price,
                    isoCurrencyCode = currency,
                    localizedPriceString = price.ToString("0.00", CultureInfo.InvariantCulture) + " €",
                    localizedTitle = definition.id.Substring(definition.id.LastIndexOf('.') + 1),
                    localizedDescription = ""
                });
                if (definition.type == ProductType.NonConsumable && s_Owned.TryGetValue(definition.id, out string owned)) SetReceipt(product, owned);
                return product;
            }).ToArray();
            s_Controller = new Controller(listener, new ProductCollection(products));
            listener.OnInitialized(s_Controller, s_Controller);
            foreach (var pending in s_Pending.ToArray())
            {
                Product product = s_Controller.products.WithID(pending.Key);
                s_Pending.Remove(pending.Key);
                if (product == null) continue;
                product.transactionID = pending.Value.transactionId;
                product.receipt = pending.Value.receipt;
                s_Controller.Deliver(product);
            }
        }

        sealed class Controller : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener m_Listener;

            internal Controller(IStoreListener listener, ProductCollection products)
            {
                m_Listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; }

            /// <summary>
            /// Answers before returning: OnPurchaseFailed or ProcessPurchase runs inside this call,
            /// whereas Unity IAP answers a purchase later, from the store.
            /// </summary>
            public void InitiatePurchase(Product product)
            {
                if (product == null) return;
                s_PurchaseRequests.Add(product.definition.id);
                if (!product.availableToPurchase || !s_CompleteNext.TryGetValue(product.definition.id, out string payload))
                {
                    m_Listener.OnPurchaseFailed(product, product.availableToPurchase ? PurchaseFailureReason.PaymentDeclined : PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                s_CompleteNext.Remove(product.definition.id);
                SetReceipt(product, payload);
                if (product.definition.type == ProductType.NonConsumable) s_Owned[product.definition.id] = payload;
                Deliver(product);
            }

            internal void Deliver(Product product)
            {
                if (m_Listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending)
                    s_Pending[product.definition.id] = (product.transactionID, product.receipt);
            }

            public T GetExtension<T>() where T : IStoreExtension => this is T extension ? extension : default(T);

            /// <summary>Delivers each owned non-consumable through ProcessPurchase, then answers true.</summary>
            public void RestoreTransactions(Action<bool> callback)
            {
                foreach (Product product in products.all)
                    if (product.definition.type == ProductType.NonConsumable && product.hasReceipt) Deliver(product);
                callback?.Invoke(true);
            }
        }
    }
}
