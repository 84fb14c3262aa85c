using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Purchasing;

namespace LorriTra
{
    /// <summary>
    /// The bank, on one object of the scene: hands the bank definitions and store prices to the
    /// screens, starts purchases through the InAppManager (initialised once the game is ready),
    /// applies what a purchase gives to the managed player, and gives chests and the popup that
    /// opens them.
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
        /// The screen that led to the bank, sent with the purchase analytics.
        /// </summary>
        public static string m_BankScreenTriggerSourceName = null;

        /// <summary>
        /// The bank's main page, hidden by popups shown over it.
        /// </summary>
        public GameObject m_BankMainPageObject;

        /// <summary>
        /// Products whose purchase the store delivered again (a restore) in this session.
        /// </summary>
        public List<string> m_RestoredProducts = new List<string>();

        [SerializeField] private InAppManager m_InAppManager;
        [SerializeField] private BankPopup m_BankPopup;
        [SerializeField] private BaseAnimatorAppFlowView m_BankIAPErrorPopup;

        private bool m_InAppManagerInitialized = false;

        public InAppManager InAppManager
        {
            get
            {
                return m_InAppManager;
            }
        }

        /// <summary>
        /// The product's store id on this device's store (Apple's on iOS and macOS, else Google's).
        /// </summary>
        public static string GetStoreId(BankPurchasesDefinition definition)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                return definition.storeIdIOS;
            }
            return definition.storeIdANDROID;
        }

        /// <summary>
        /// The store is set up once a game is loaded, since purchases are applied to its player.
        /// </summary>
        private void Update()
        {
            if (!m_InAppManagerInitialized && m_InAppManager != null && IsGameReadyForBank())
            {
                m_InAppManagerInitialized = true;
                m_InAppManager.Initialize(m_BankPopup, m_BankIAPErrorPopup);
            }
        }

        /// <summary>
        /// True once a game with a managed player is loaded.
        /// </summary>
        public bool IsGameReadyForBank()
        {
            return Game.isAvailable && PlayerHelpers.GetManagedPlayerProfile() != null;
        }

        /// <summary>
        /// The definition of that product id (upper case, as the store ids end); null when none.
        /// </summary>
        public BankPurchasesDefinition GetBankPurchaseDefinition(string productId)
        {
            foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
            {
                if (definition.productId == productId)
                {
                    return definition;
                }
            }
            return null;
        }

        /// <summary>
        /// The id of the first product whose effect is of that type with that string value (an
        /// additional staff purchase names its staff class); empty when none.
        /// </summary>
        public string FindProductByTypeAndValue(EffectTypes type, string value)
        {
            foreach (BankPurchasesDefinition definition in GameConfiguration.bankPurchases)
            {
                if (definition.effectType == type && definition.effectStringValue1 == value)
                {
                    return definition.productId;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The store's price text; "N/A" until the store is ready.
        /// </summary>
        public string GetPurchasePrice(string storeId)
        {
            return m_InAppManager.GetPurchasePrice(storeId);
        }

        public string GetCurrencyCode(string storeId)
        {
            return m_InAppManager.GetCurrencyCode(storeId);
        }

        public Product GetIAPProduct(string storeId)
        {
            return m_InAppManager.GetIAPProduct(storeId);
        }

        /// <summary>
        /// Tells the player the store is still connecting (the popup closes on a tap).
        /// </summary>
        public void DisplayPopUpWait()
        {
            m_BankPopup.DisplayBankPopup(I18N.GetFormat("ID_BANK_MESSAGE_IAP_WAIT"), I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP"), true, false, BankPopup.IconState.Wait, string.Empty);
        }

        /// <summary>
        /// Whether the player may buy the product: not a non-consumable already owned nor a special
        /// offer bought out (unless ignoreOwnership). Unless checkOnly, the purchase then starts;
        /// when it may not, the bank popup says so unless silent.
        /// </summary>
        public bool CanBuy(BankPurchasesDefinition definition, DataModelView.PlayerProfile player, bool checkOnly, bool ignoreOwnership, bool silent)
        {
            bool canBuy = definition != null && player != null;
            if (canBuy && !ignoreOwnership)
            {
                if (definition.productType == IAPType.NonConsumable && player.inventory.PossessNonConsumableIap(definition.productId))
                {
                    canBuy = false;
                }
                else if (definition.bankCategory == BankCategory.SpecialOfferPack && SpecialOfferManager.Instance.GetRemainingAmount(SpecialOfferManager.Instance.GetSpecialOffer(definition.productId)) <= 0)
                {
                    canBuy = false;
                }
            }

            if (!canBuy)
            {
                if (!silent)
                {
                    m_BankPopup.DisplayBankPopup(I18N.GetFormat("ID_BANK_MESSAGE_IAP_INVALID"), I18N.GetFormat("ID_BANK_MESSAGE_IAP_TAP"), true, false, BankPopup.IconState.Fail, definition != null ? definition.productId : string.Empty);
                }
                return false;
            }

            if (!checkOnly)
            {
                BuyProduct(definition);
            }
            return true;
        }

        /// <summary>
        /// Starts the store purchase of the product.
        /// </summary>
        public void BuyProduct(BankPurchasesDefinition definition)
        {
            m_InAppManager.BuyProductID(GetStoreId(definition));
        }

        /// <summary>
        /// Gives the managed player what the product holds: hard or soft currency, chests, energy
        /// drinks, unlimited-energy matches or the staff member it names (hired at once, for free);
        /// a special offer pack gives each of its offer's items and counts as bought once more. A
        /// non-consumable is recorded as owned. Then GEVENT_PURCHASE_COMPLETE is pushed with the
        /// product id and the game saved.
        /// </summary>
        public void ApplyBankPurchaseEffect(BankPurchasesDefinition definition)
        {
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            if (definition == null || player == null)
            {
                return;
            }

            if (definition.bankCategory == BankCategory.SpecialOfferPack)
            {
                SpecialOffer offer = SpecialOfferManager.Instance.GetSpecialOffer(definition.productId);
                if (offer != null)
                {
                    foreach (SpecialOffer.SpecialOfferItem item in offer.item)
                    {
                        ApplyEffect(player, item.typeItem, item.typeItem == EffectTypes.UnlimitedEnergy ? item.nbMatches : item.amount, item.chestSpecialID);
                    }
                    PlayerProfile.Inventory.SpecialOfferHistory history = player._source.inventory.listIDSpecialOffersBought.Find(entry => entry.idSpecialOffer == offer.offerUniqueID);
                    if (history == null)
                    {
                        history = new PlayerProfile.Inventory.SpecialOfferHistory();
                        history.idSpecialOffer = offer.offerUniqueID;
                        player._source.inventory.listIDSpecialOffersBought.Add(history);
                    }
                    history.offerCampaignId = offer.offerCampaignId;
                    history.numberTimeBought++;
                }
            }
            else
            {
                ApplyEffect(player, definition.effectType, definition.effectValue1, definition.effectStringValue1);
            }

            if (definition.productType == IAPType.NonConsumable && !player._source.inventory.nonConsumableIapList.Contains(definition.productId))
            {
                player._source.inventory.nonConsumableIapList.Add(definition.productId);
            }

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, definition.productId);
            Game.SaveGameState();
        }

        private void ApplyEffect(DataModelView.PlayerProfile player, EffectTypes type, int value, string stringValue)
        {
            switch (type)
            {
                case EffectTypes.HC:
                    player.inventory.CreditHC(value);
                    break;
                case EffectTypes.SC:
                    player.inventory.CreditSC(value);
                    break;
                case EffectTypes.Drink:
                    player.inventory.buyEnergyDrink(value);
                    break;
                case EffectTypes.UnlimitedEnergy:
                    player.inventory.CreditUnlimitedEnergyMatch(value);
                    break;
                case EffectTypes.Chest:
                    for (int i = 0; i < Math.Max(1, value); i++)
                    {
                        CreditChest(stringValue, false, null);
                    }
                    break;
                case EffectTypes.AdditionalStaffPurchase:
                    // A staff member already hired (a restored purchase) is not hired twice.
                    if (player.inventory.GetStaffInstanceFromStaffClassID(stringValue) == null)
                    {
                        DataModelView.StaffClass staffClass = DataModelView.StaffClass.GetById(stringValue);
                        if (staffClass != null)
                        {
                            player.inventory.SpeedUpHireStaff(player.inventory.HireStaff(staffClass, DateTime.UtcNow, true), true);
                        }
                    }
                    break;
                default:
                    LogManager.DebugLog("BankManager> no effect applied for " + type, "Bank");
                    break;
            }
        }

        /// <summary>
        /// Asks the store to deliver the purchases the account owns again (Apple stores only).
        /// </summary>
        public void RestorePurchases()
        {
            m_InAppManager.RestorePurchases();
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
