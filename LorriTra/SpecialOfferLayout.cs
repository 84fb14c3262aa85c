/*
 * Fills one bank special-offer panel from a purchase definition. It looks up the offer data and
 * the per-product layout config, writes texts, colours, sprites, prices and item slots, and then
 * fires animator triggers that pick the layout variants. SetSpecialOffer has to run first, because
 * it stores the linked definition that price refresh, purchase requests and the IAP refresh rely
 * on. Prices are retried every frame from Update until neither price reads "N/A". Timer callbacks
 * update the countdown text and notify an optional listener when it ends.
 */
namespace LorriTra
{
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using LorriTra.UI;
    using LorriTra.DataModel;
    using LorriTra.DataModel.UIConfiguration;
    using System.Linq;

    /**
	 * Use to set infos of special offer in bank
	 */
    public class SpecialOfferLayout : MonoBehaviour
    {
        /// <summary>
        /// Holds the offer's start/end TimeLimit; OnChronoTicked reads its endDate to build the
        /// countdown.
        /// </summary>
        [SerializeField] private TimeLimitProgressBar m_TimeProgressBar;

        [SerializeField] private Text m_TitleOffer;
        [SerializeField] private Text m_TitleNamePack;
        [SerializeField] private Text m_TopRightTextBot;
        [SerializeField] private Text m_TopRightTextTop;
        [SerializeField] private Text m_PriceText;
        [SerializeField] private Text m_OldPrice;
        [SerializeField] private Text m_OldPrice2;
        [SerializeField] private Text m_ChronoText;

        [SerializeField] private Image m_LogoTopLeftImage;
        [SerializeField] private Image m_TopRightLogoImage;
        [SerializeField] private Image m_BackgroundMiddleImage;
        [SerializeField] private Image m_BackgroundHeaderImage;
        [SerializeField] private Image m_BackgroundBottomImage;
        [SerializeField] private Image m_ThematicImage;
        [SerializeField] private Image m_GradientImage;

        /// <summary>
        /// Pooled list whose instance at data index i shows offer item i.
        /// </summary>
        [SerializeField] UILimitedListNoData m_ItemsOffered;

        /// <summary>
        /// Fallback sprite IDs passed as the second argument to Util.GetSpriteOrDefault alongside
        /// the configured IDs.
        /// </summary>
        [SerializeField] string m_DefaultSpriteBackgroundId = "ID_BANK_SPECIAL_OFFER_BG_TOPSEED_DARK_01";
        [SerializeField] string m_DefaultSpriteTopLeftId = "ID_BANK_SPECIAL_OFFER_THUMB";
        [SerializeField] string m_DefaultSpriteMiddleArtId = "ID_CHEST_BANK_PREMIUM_HARDHITTER_BIG_001_CONTAINER_ILLU";

        /// <summary>
        /// Audio IDs played when the countdown ends and when the buy button is clicked.
        /// </summary>
        public string m_AudioToPlayWhenTimerEnded = "not setted";
        public string m_AudioToPlayWhenClicked = "not setted";
        /// <summary>
        /// Assigned only once SetSpecialOffer passes its checks; while null, SetItemPrice does
        /// nothing, and OnItemPurchaseRequested reads its productId, so it expects SetSpecialOffer
        /// to have run.
        /// </summary>
        private BankPurchasesDefinition m_LinkedItemPurchaseDefinition;
        public UnityAction m_EventWhenChronoEnd;

        /// <summary>
        /// True when the offer's timeReference is 1; the countdown then measures against
        /// DateTime.Now instead of UtcNow.
        /// </summary>
        private bool m_UseLocalTime;
        /// <summary>
        /// Latch that stops SetItemPrice from querying prices again once both resolved; cleared
        /// whenever a new offer or IAP refresh is applied.
        /// </summary>
        private bool priceSetted = false;

        /**
         * Main function to set the special offer
         */
        public void SetSpecialOffer(BankPurchasesDefinition bankDefinition)
        {
            // ResetState is fired before the variant triggers that SetAnimations fires at the end
            // of this method.
            GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("ResetState");

            SpecialOffer specialOffer = SpecialOfferManager.Instance.GetSpecialOffer(bankDefinition.productId);

            // Without the layout asset nothing can be laid out, so the method returns before
            // touching any field or UI.
            if (GameConfiguration.specialOfferLayoutObject == null)
            {
                Debug.LogError("CRITICAL : Drag n drop specialOfferLayoutObject in gameconfiguration");
                return;
            }
            SpecialOfferLayoutConfig layout = GameConfiguration.specialOfferLayoutObject.GetLayout(bankDefinition.productId);
            if (specialOffer == null)
            {
                Debug.LogError("Problem offer " + bankDefinition.productId);
                return;
            }

            // isEnabled is an int flag; 0 rejects the offer.
            if (specialOffer.isEnabled == 0)
            {
                Debug.LogError("RETURN : you try to set a not-enabled pack !");
                return;
            }

            // Reached only after all three checks pass; on an early return the panel keeps the
            // previous definition and contents.
            m_LinkedItemPurchaseDefinition = bankDefinition;

            // The manager's start/end pair becomes the progress bar value, which drives both the
            // bar and OnChronoTicked.
            var timeBeginBindEnding = SpecialOfferManager.Instance.GetTimeSpecialOffer(specialOffer);
            var timeLimit = new TimeLimit(timeBeginBindEnding.startDate, timeBeginBindEnding.endDate);
            m_TimeProgressBar.value = timeLimit;
            m_UseLocalTime = specialOffer.timeReference == 1;

            m_TitleNamePack.text = I18N.GetFormat(layout.topNamePackID);

            // With no bottom-line ID only the top line is written, and the bottom text keeps
            // whatever it showed before.
            if (layout.topRightLogoTextBotID == String.Empty || layout.topRightLogoTextBotID == null)
            {
                m_TopRightTextTop.text = I18N.GetFormat(layout.topRightLogoTextTopID);
                m_TopRightTextTop.color = Util.GetColorFromStringHexa(layout.topRightLogoTextTopColor);
            }
            else
            {
                m_TopRightTextTop.text = I18N.GetFormat(layout.topRightLogoTextTopID);
                m_TopRightTextTop.color = Util.GetColorFromStringHexa(layout.topRightLogoTextTopColor);

                m_TopRightTextBot.text = I18N.GetFormat(layout.topRightLogoTextBotID);
                m_TopRightTextBot.color = Util.GetColorFromStringHexa(layout.topRightLogoTextBotColor);
            }

            // The latch is cleared so the new product's price is fetched; the offer and layout are
            // passed in so SetItemPrice need not look them up again.
            priceSetted = false;
            SetItemPrice(specialOffer, layout);

            // With no top-left logo ID the image keeps its previous sprite.
            if (layout.topLeftLogoID != String.Empty && layout.topLeftLogoID != null)
            {
                m_LogoTopLeftImage.sprite = Util.GetSpriteOrDefault(layout.topLeftLogoID, m_DefaultSpriteTopLeftId);
            }

            string remainingStr = string.Empty;
            // For a regular offer (isStartOffer 0) the remaining count is appended only above 1:
            // remaining 3 appends the formatted ID_SPECIAL_OFFER_REMAINING with 3, while remaining
            // 1 leaves the plain title. For a starter pack nothing is appended, and more than one
            // remaining only logs an error.
            if (specialOffer.isStartOffer == 0)
            {
                int remaining = SpecialOfferManager.Instance.GetRemainingAmount(specialOffer);
                if (remaining > 1)
                {
                    remainingStr = I18N.Format("ID_SPECIAL_OFFER_REMAINING", remaining);
                }
            }
            else if (SpecialOfferManager.Instance.GetRemainingAmount(specialOffer) > 1)
            {
                Debug.LogError("A starter pack can be bought more than once, warning");
            }


            // LayoutText
            m_TitleOffer.text = I18N.GetFormat(layout.topTitleID) + remainingStr;
            m_TitleOffer.color = Util.GetColorFromStringHexa(layout.topTitleColor);
            m_TitleNamePack.text = I18N.GetFormat(layout.topNamePackID);
            m_TitleNamePack.color = Util.GetColorFromStringHexa(layout.topNamePackColor);

            // Layout middle art
            if (layout.middleBackgroundID != String.Empty)
            {
                // Alpha 1 shows the middle background, and alpha 0 below hides it while keeping
                // its RGB; a null ID differs from String.Empty and so takes this visible branch.
                m_BackgroundMiddleImage.color = new Color(m_BackgroundMiddleImage.color.r, m_BackgroundMiddleImage.color.g, m_BackgroundMiddleImage.color.b, 1);
                m_BackgroundMiddleImage.sprite = Util.GetSpriteOrDefault(layout.middleBackgroundID, m_DefaultSpriteBackgroundId);
            }
            else
            {
                m_BackgroundMiddleImage.color = new Color(m_BackgroundMiddleImage.color.r, m_BackgroundMiddleImage.color.g, m_BackgroundMiddleImage.color.b, 0);
            }

            // Each remaining colour or sprite is overwritten only when its config string is
            // non-empty; otherwise the previous value stays.
            if (layout.bottomBackgroundColor != String.Empty)
            {
                m_BackgroundBottomImage.color = Util.GetColorFromStringHexa(layout.bottomBackgroundColor);
            }

            if (layout.topBackgroundColor != String.Empty)
            {
                m_BackgroundHeaderImage.color = Util.GetColorFromStringHexa(layout.topBackgroundColor);
            }

            if (layout.thematicImageID != String.Empty)
            {
                m_ThematicImage.sprite = Util.GetSpriteOrDefault(layout.thematicImageID, m_DefaultSpriteMiddleArtId);
            }

            if (layout.topRightLogoColor != String.Empty)
            {
                m_TopRightLogoImage.color = Util.GetColorFromStringHexa(layout.topRightLogoColor);
            }

            if (layout.topGradientColor != String.Empty)
            {
                m_GradientImage.color = Util.GetColorFromStringHexa(layout.topGradientColor);
            }

            // Items are filled before the animation triggers, and the animations come last so they
            // follow ResetState.
            SetSpecialOfferItems(specialOffer);
            SetAnimations(specialOffer, layout);
        }

        /**
         * Trigger animations
         */
        private void SetAnimations(SpecialOffer specialOffer, SpecialOfferLayoutConfig specialOfferLayout)
        {
            // Returns without firing any trigger when the offer, its item list or the layout is
            // missing.
            if (specialOffer == null || specialOfferLayout == null || specialOffer.item == null) return;

            // Items animations
            if (specialOffer.item.Count == 3)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("3Items");
            }
            else if (specialOffer.item.Count == 2)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("2Items");
            }
            else if (specialOffer.item.Count == 1)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1Item");
            }
            else
            {
                Debug.LogError("PROBLEM " + specialOffer.item.Count);
            }

            // Top animations
            if (specialOfferLayout.useTemplateCenter == 1)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("HeaderCentered");
                m_TitleOffer.alignment = TextAnchor.MiddleCenter;
                m_TitleNamePack.alignment = TextAnchor.MiddleCenter;

                if (specialOfferLayout.topLeftLogoID != String.Empty)
                {
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("TopLeftLogoOn");
                }
                else
                {
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("TopLeftLogoOff");
                }
            }
            else
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("HeaderLeft");
                m_TitleOffer.alignment = TextAnchor.MiddleLeft;
                m_TitleNamePack.alignment = TextAnchor.MiddleLeft;
            }

            // Only String.Empty selects the one-line trigger; any other value, null included,
            // selects two lines.
            if (specialOfferLayout.topRightLogoTextBotID != String.Empty)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("2LinesTopRightText");
            }
            else
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1LineTopRightText");
            }

            // Items position animations
            switch (specialOfferLayout.middleItemsPosition)
            {
                case SpecialOfferPosition.LEFT:
                    if (specialOffer.item.Count < 3)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftItems");
                    }
                    break;
                case SpecialOfferPosition.CENTER:
                    if (specialOffer.item.Count < 3)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
                    }
                    break;
                case SpecialOfferPosition.RIGHT:
                    if (specialOffer.item.Count < 3)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightItems");
                    }
                    break;
                case SpecialOfferPosition.MIDDLE_LEFT:
                    if (specialOffer.item.Count < 2)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftItems");
                    }
                    break;
                case SpecialOfferPosition.MIDDLE_RIGHT:
                    if (specialOffer.item.Count < 2)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightItems");
                    }
                    break;
                default:
                    // An unknown position logs an error and falls back to the CENTER behaviour.
                    Debug.LogError("Problem " + specialOfferLayout.middleItemsPosition);
                    if (specialOffer.item.Count < 3)
                    {
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
                    }
                    break;
            }

            // Prices animation
            if (specialOfferLayout.bottomTextPosition == SpecialOfferPosition.CENTER)
            {
                if (specialOfferLayout.truePackLeft == 1)
                {
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceLeft");
                }
                else
                {
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceRight");
                }
            }

            // The fake price shows when a full-price pack ID is configured, the same ID
            // SetItemPrice uses for the old price.
            if (specialOfferLayout.truePackIDPrice != String.Empty && specialOfferLayout.truePackIDPrice != null)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceOn");
            }
            else
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceOff");
            }

            switch (specialOfferLayout.bottomTextPosition)
            {
                case SpecialOfferPosition.LEFT:
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftPrice");
                    break;
                case SpecialOfferPosition.CENTER:
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddlePrice");
                    break;
                case SpecialOfferPosition.MIDDLE_LEFT:
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftPrice");
                    break;
                case SpecialOfferPosition.MIDDLE_RIGHT:
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightPrice");
                    break;
                case SpecialOfferPosition.RIGHT:
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightPrice");
                    break;
                default:
                    // An unknown price position logs an error and falls back to MiddlePrice.
                    Debug.LogError("Problem " + specialOfferLayout.bottomTextPosition);
                    GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddlePrice");
                    break;
            }


            // Image animations
            if (specialOfferLayout.thematicImageID != String.Empty)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("ThematicImageOn");
                switch (specialOfferLayout.thematicImagePosition)
                {
                    case SpecialOfferPosition.LEFT:
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftImage");
                        break;
                    case SpecialOfferPosition.CENTER:
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleImage");
                        break;
                    case SpecialOfferPosition.RIGHT:
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightImage");
                        break;
                    case SpecialOfferPosition.MIDDLE_LEFT:
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftImage");
                        break;
                    case SpecialOfferPosition.MIDDLE_RIGHT:
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightImage");
                        break;
                    default:
                        Debug.LogError("Problem " + specialOfferLayout.thematicImagePosition);
                        GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleImage");
                        break;
                }
            }
            else
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("ThematicImageOff");
            }
        }
            
        /**
         * Get the texte of the item to buy (2,99€ for example)
         */
        private void SetItemPrice(SpecialOffer specialOffer = null, SpecialOfferLayoutConfig specialOfferLayout = null)
        {
            if (priceSetted)
            {
                return;
            }

            if (m_LinkedItemPurchaseDefinition != null)
            {
                string price = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(m_LinkedItemPurchaseDefinition));
                string priceOld = String.Empty;
                if (specialOffer == null)
                {
                    specialOffer = SpecialOfferManager.Instance.GetSpecialOffer(m_LinkedItemPurchaseDefinition.productId);
                }
                // The layout is only fetched when not passed in; without the layout asset the
                // method logs and returns before writing any text.
                if (specialOfferLayout == null)
                {
                    if (GameConfiguration.specialOfferLayoutObject == null)
                    {
                        Debug.LogError("CRITICAL : Drag n drop specialOfferLayoutObject in gameconfiguration");
                        return;
                    }
                    specialOfferLayout = GameConfiguration.specialOfferLayoutObject.GetLayout(m_LinkedItemPurchaseDefinition.productId);
                }

                // Set old price
                if (specialOffer != null && specialOfferLayout.truePackIDPrice != string.Empty)
                {
                    BankPurchasesDefinition trueBankDefinition = BankManager.Instance.GetBankPurchaseDefinition(specialOfferLayout.truePackIDPrice);
                    if (trueBankDefinition != null)
                    {
                        priceOld = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(trueBankDefinition));
                    }
                }

                // Set new price
                m_PriceText.text = price;
                // The price colour changes only when the config provides one.
                if (specialOfferLayout.bottomTextColor != string.Empty)
                {
                    m_PriceText.color = Util.GetColorFromStringHexa(specialOfferLayout.bottomTextColor);
                }
                // Both old-price labels get the same string, which is empty when no full-price
                // pack resolved.
                m_OldPrice.text = priceOld;
                m_OldPrice2.text = priceOld;

                // Example: price "2,99" and no full-price pack gives priceOld empty, which is not
                // "N/A", so the latch is set. If either reads "N/A", the method runs again on the
                // next frame.
                if (priceOld != "N/A" && price != "N/A")
                {
                    priceSetted = true;
                }
            }
        }

        /**
         * Update the price perdiodically
         */
        void Update()
        {
            SetItemPrice();
        }

        /**
         * Prepare goods to display
         */
        private void SetSpecialOfferItems(SpecialOffer specialOffer)
        {
            for (int i = 0; i < specialOffer.item.Count; i++)
            {
                Transform itemLayout = m_ItemsOffered.GetInstanceAtDataIndex(i);
                if (itemLayout != null)
                {
                    itemLayout.GetComponent<SpecialOfferSimpleItem>().SetSpecialOfferItem(specialOffer.item[i]);
                }
            }
        }

        // Called after a purchase completed => Keep sound
        public void SetSpecialOfferForIAPRestore(BankPurchasesDefinition bankDefinition)
        {
            SpecialOffer specialOffer = SpecialOfferManager.Instance.GetSpecialOffer(bankDefinition.productId);

            if (specialOffer == null)
            {
                Debug.LogError("Problem offer " + bankDefinition.productId);
                return;
            }

            priceSetted = false;
            SetSpecialOfferItems(specialOffer);

            if (specialOffer.item.Count == 3)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("3Items");
            }
            else if (specialOffer.item.Count == 2)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("2Items");
            }
            else if (specialOffer.item.Count == 1)
            {
                GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1Item");
            }
            else
            {
                Debug.LogError("PROBLEM " + specialOffer.item.Count);
            }

            // MiddleItems fires whatever the item count or configured position.
            GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
        }

        /**
         * Buy the virtual good
         */
        public void OnItemPurchaseRequested()
        {
            Audio.Play(m_AudioToPlayWhenClicked);

            // The offer is looked up again by the linked product ID, and its starter-pack flag
            // chooses the analytics screen name.
            if (SpecialOfferManager.Instance.GetSpecialOffer(m_LinkedItemPurchaseDefinition.productId).isStartOffer == 1)
            {
                BankManager.m_BankScreenTriggerSourceName = AppAnalytics.ScreenName.StarterPackPopup.ToString();
            }
            else
            {
                BankManager.m_BankScreenTriggerSourceName = AppAnalytics.ScreenName.SpecialOfferPopup.ToString();
            }
            if (BankManager.Instance.InAppManager.IsInitialized() == false)
            {
                BankManager.Instance.InAppManager.InitializePurchasing();
                BankManager.Instance.DisplayPopUpWait();
            }
            else
            {
                BankManager.Instance.CanBuy(m_LinkedItemPurchaseDefinition, PlayerHelpers.GetManagedPlayerProfile(), false, false, false);
            }
        }

        /**
         * Called to call upper function
         */
        public void OnChronoEnded()
        {
            Audio.Play(m_AudioToPlayWhenTimerEnded);

            if (m_EventWhenChronoEnd != null)
            {
                m_EventWhenChronoEnd.Invoke();
            }
        }

        /**
         * Set the chrono ticked to display
         */
        public void OnChronoTicked()
        {
            var now = DateTime.UtcNow;
            if (m_UseLocalTime)
            {
                now = DateTime.Now;
            }

            m_ChronoText.text = I18N.Format("ID_SPECIALOFFER_ENDS_IN", UIUX.TimeSpanToSmartString(m_TimeProgressBar.value.endDate.Subtract(now), TimeDisplayConfiguration.Context.OTHER));
        }
    };
}
