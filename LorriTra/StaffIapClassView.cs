/*
 * Fills the in-app-purchase details of a staff class view and starts the purchase from a button.
 * DoPerformUpdate sets the animator to its purchase or normal state. It then fills fixed bank
 * texts, looks up the store product for the staff class id to show its price and whether the
 * player owns it, and sets the hire button label. The view listens to the global purchase-complete
 * event while enabled. It then sends the player to the staff screen after any purchase that
 * completes while the view is active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class StaffIapClassView : UI.ValueViewBase<DataModel.StaffClass>
    {
        [SerializeField]
        Animator m_StaffAnimator;
        [SerializeField]
        Text m_SalaryIapStaff;
        [SerializeField]
        Text m_ContractDurationIapStaff;
        [SerializeField]
        Text m_NegociationTimeIapStaff;
        [SerializeField]
        Text m_StaffIapPriceText;
        [SerializeField]
        Text m_StaffIapDetailDescription;
        [SerializeField]
        UI.I18NText m_HireText;
        /// <summary>
        /// Animator trigger names for the not-yet-owned and owned states, editable per instance.
        /// </summary>
        [SerializeField]
        string m_ToHireTrigger = "ToHire";
        [SerializeField]
        string m_HiredOkTrigger = "HiredOk";

        /// <summary>
        /// Guards against adding the purchase listener twice or removing it when it was never
        /// added.
        /// </summary>
        private bool m_Registered = false;

        /// <summary>
		/// Called when the object that has this <see cref="LorriTra.UI.ValueViewBase{DataModel.StaffClass}"/> becomes active.
		/// </summary>
		protected override void OnEnable()
        {
            if(!m_Registered)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
                m_Registered = true;
            }
        }

        /// <summary>
		/// Called when the object that has this <see cref="LorriTra.UI.ValueViewBase{DataModel.StaffClass}"/> becomes inactive.
		/// </summary>
		protected override void OnDisable()
        {
            if(m_Registered)
            {
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
                m_Registered = false;
            }
        }

        /// <summary>
        /// Returns early with no value. It also returns once the animator state is set if the bank
        /// extra item table is missing, so the texts, price and hire state are then left as they
        /// were.
        /// </summary>
        public override void DoPerformUpdate()
        {
            if(base.value == null)
            {
                return;
            }

            if (m_StaffAnimator != null)
            {
                if (base.value.isFromInAppPurchase)
                {
                    m_StaffAnimator.SetTrigger("IapStaff");
                }
                else
                {
                    m_StaffAnimator.SetTrigger("NormalStaff");
                }
            }

            if(GameConfiguration.bankExtraItemInformations == null)
            {
                return;
            }

            if (m_SalaryIapStaff != null)
            {
                // Each fixed text is a bank extra item id resolved through the table, then
                // localized; these do not depend on the staff class.
                m_SalaryIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_SALARY_UNPAID"));
            }

            if (m_ContractDurationIapStaff != null)
            {
                m_ContractDurationIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_CONTRACT_UNLIMITED"));
            }

            if (m_NegociationTimeIapStaff != null)
            {
                m_NegociationTimeIapStaff.text = I18N.GetFormat(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_NEGOCIATION_INSTANT"));
            }

            // The product is found by effect type and staff class id; an empty result skips the
            // price, the owned check and the hire label.
            string iapStaffProduct = BankManager.Instance.FindProductByTypeAndValue(DataModel.EffectTypes.AdditionalStaffPurchase, base.value.staffClassId);

            DataModel.BankPurchasesDefinition bankPurchasesDefinition = null;
            if (!String.IsNullOrEmpty(iapStaffProduct))
            {
                bankPurchasesDefinition = BankManager.Instance.GetBankPurchaseDefinition(iapStaffProduct);
            }

            // With no purchase definition the price text keeps its previous content.
            if (m_StaffIapPriceText != null)
            {
                if (bankPurchasesDefinition != null)
                {
                    m_StaffIapPriceText.text = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(bankPurchasesDefinition));
                }
            }
            
            if (m_StaffIapDetailDescription != null)
            {
                m_StaffIapDetailDescription.text = I18N.GetFormat("ID_BANK_SPECIAL_COACH_DETAILS_UNIQUE_DESC");
            }

            //Check if user already bought the coach
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

            // Ownership is checked as a non-consumable purchase in the managed player's inventory;
            // it needs a bound animator, a profile and a product.
            if(m_StaffAnimator != null && player != null && !string.IsNullOrEmpty(iapStaffProduct))
            {
                if(player.inventory.PossessNonConsumableIap(iapStaffProduct))
                {
                    m_StaffAnimator.SetTrigger(m_HiredOkTrigger);
                }
                else
                {
                    m_StaffAnimator.SetTrigger(m_ToHireTrigger);
                }
            }

            if(m_HireText != null && bankPurchasesDefinition != null)
            {
                // Purchasable staff show the purchase's own confirm text id; other staff use the
                // normal hire label.
                if (base.value.isFromInAppPurchase)
                {
                    m_HireText.formatId = bankPurchasesDefinition.confirmLocaId;
                }
                else
                {
                    m_HireText.formatId = "ID_STAFF_HIRE_POPUP_HIRE_ACTION_TITLE";
                }
            }
        }

        /// <summary>
        /// Repeats the product lookup of DoPerformUpdate and starts the purchase; nothing happens
        /// when there is no value, no product or no definition.
        /// </summary>
        public void OnStaffIapPurchaseClick()
        {
            if(base.value != null)
            {
                string staffIapProduct = BankManager.Instance.FindProductByTypeAndValue(DataModel.EffectTypes.AdditionalStaffPurchase, base.value.staffClassId);
                if (!String.IsNullOrEmpty(staffIapProduct))
                {
                    DataModel.BankPurchasesDefinition bankPurchasesDefinition = BankManager.Instance.GetBankPurchaseDefinition(staffIapProduct);
                    if (bankPurchasesDefinition != null)
                    {
                        BankManager.Instance.BuyProduct(bankPurchasesDefinition);
                    }
                }
            }
        }

        /// <summary>
        /// The product id is not checked, so any completed purchase while this object is active in
        /// the hierarchy routes to "/home/staff".
        /// </summary>
        public void OnAppPurchaseCompleted(string productId)
        {
            if(gameObject.activeInHierarchy)
            {
                Router.DispatchTo(new _Router.Request("/home/staff"), true);
            }
        }
    }
}
