/*
 * Drives the button that announces pending special offers. Initialize hides the button, and
 * optionally its parent, when there are no notifications. Otherwise it shows the button, sets the
 * red-dot count unless the button was clicked recently, and picks the logo and countdown of the
 * offer that ends next. Clicks, countdown end and purchase-complete events for category 3 products
 * all rerun Initialize with the stored parent flag. Start registers the purchase listener once,
 * and OnDestroy removes it.
 */
namespace LorriTra
{
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using LorriTra.DataModel;
    using LorriTra.DataModel.UIConfiguration;
    using LorriTra.UI;

    /**
     * Use to display and update special offers <3
     */
    public class SpecialOfferNotificationButton : MonoBehaviour
    {
        [SerializeField] private Text m_RedDotText;
        [SerializeField] private GameObject m_RedDot;
        [SerializeField] private TimeLimitProgressBar m_TimeProgressBar;
        [SerializeField] private Image m_LogoSpercialOffer;

        [SerializeField] private string m_TriggerDefaultLogo = "DefaultLogo";
        [SerializeField] private string m_TriggerExistantLogo = "ExistantLogo";

        /// <summary>
        /// Parent flag from the last Initialize call, reused by the reruns; false until Initialize
        /// is first called.
        /// </summary>
        private bool saveparentMustActive;
        
        [SerializeField] string m_DefaultSpriteWMNotifId = "ID_BANK_SPECIAL_OFFER_THUMB";

        /// <summary>
        /// Ensures the purchase listener is added at most once and removed only when it was added.
        /// </summary>
        bool m_Registered = false;

        public void Initialize(bool parentMustActive)
        {
            saveparentMustActive = parentMustActive;
            int NbNotif = SpecialOfferManager.Instance.GetIngameNotificationCount();

            // With zero or negative notifications the button hides itself, its parent when
            // requested and the red dot, but only if it is currently active. It returns before any
            // offer lookup.
            if (NbNotif <= 0)
            {
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                    if (parentMustActive)
                    {
                        transform.parent.gameObject.SetActive(false);
                    }
                    if (m_RedDot != null && m_RedDot.gameObject.activeSelf)
                    {
                        m_RedDot.gameObject.SetActive(false);
                    }
                }
                return;
            }

            // With notifications present, an inactive button is shown again, together with its
            // parent when requested.
            if (!gameObject.activeSelf )
            { 
                gameObject.SetActive(true);
                if (parentMustActive)
                {
                    transform.parent.gameObject.SetActive(true);
                }
            }

            var nextOffer = SpecialOfferManager.Instance.GetNextEndedOffer();

            // Arrêter le clignotement et animation non clignotant si on a cliqué récemment
            if (Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked > 0)
            {
                // The click time is stored as an OLE Automation double from UtcNow, and 0 means
                // never clicked. With loopNotificationWorldMap 300 and a click at 12:00:00, the
                // red dot stays hidden until 12:05:00, and the count is not written meanwhile.
                if (DateTime.FromOADate(Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked).AddSeconds(nextOffer.loopNotificationWorldMap) > DateTime.UtcNow)
                {
                    if (m_RedDot != null && m_RedDot.gameObject.activeSelf)
                    {
                        // The disappear sound plays only when the dot was actually visible.
                        Audio.Play("ID_STARTER_PACK_NOTIFICATION_DISAPEARS");
                        m_RedDot.gameObject.SetActive(false);
                    }
                    SetAllButRedDot(nextOffer);
                    return;
                }
            }

            if (m_RedDot != null && !m_RedDot.gameObject.activeSelf)
            {
                m_RedDot.gameObject.SetActive(true);
            }

            SetRedDotNumber(NbNotif);
            SetAllButRedDot(nextOffer);
        }

        /**
         * Set everything about layout excluding red dot
         */
        private void SetAllButRedDot(SpecialOffer nextOffer)
        {
            SpecialOfferLayoutConfig layout = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout(nextOffer.offerUniqueID) : null;
            if (layout != null)
            {
                if (layout.worldMapNotifID != String.Empty)
                {
                    GetComponent<Animator>().SetTrigger(m_TriggerExistantLogo);
                    m_LogoSpercialOffer.sprite = Util.GetSpriteOrDefault(layout.worldMapNotifID, m_DefaultSpriteWMNotifId);
                }
                else if (layout.topLeftLogoID != String.Empty)
                {
                    GetComponent<Animator>().SetTrigger(m_TriggerExistantLogo);
                    m_LogoSpercialOffer.sprite = Util.GetSpriteOrDefault(layout.topLeftLogoID, m_DefaultSpriteWMNotifId);
                }
                else
                {
                    GetComponent<Animator>().SetTrigger(m_TriggerDefaultLogo);
                }
            }
            else
            {
                GetComponent<Animator>().SetTrigger(m_TriggerDefaultLogo);
            }

            // Cool down before it can re animate, do that in a bet to play the re-animation of the logo then
            SpecialOfferManager.Instance.SpecialOfferHasBeenSeen(nextOffer);

            SetChrono(nextOffer);
        }

        /**
         * Set the number of notif
         */
        private void SetRedDotNumber(int nbNotifs)
        {
            if (nbNotifs > 0)
            {
                m_RedDotText.text = nbNotifs.ToString();
            }
        }

        /**
         * Set the chrono of the next ended offer
         */
        private void SetChrono(SpecialOffer nextOffer)
        {
            var timeBeginBindEnding = SpecialOfferManager.Instance.GetTimeSpecialOffer(nextOffer);
            var timeLimit = new TimeLimit(timeBeginBindEnding.startDate, timeBeginBindEnding.endDate);
            m_TimeProgressBar.value = timeLimit;
            m_TimeProgressBar.UseLocalTime = (nextOffer.timeReference == 1);
        }

        /**
         * Use when clicking on the notification to make the notification not bllink for several minutes
         */
        public void OnClick()
        {
            Audio.Play("ID_STARTER_PACK_NOTIFICATION_CLICKED");
            if (Game.currentGameState != null)
            {
                Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked = DateTime.UtcNow.ToOADate();
            }

            Initialize(saveparentMustActive);
        }

        /**
         * Use to end the pack
         */
        public void OnChronoEnded()
        {
            Initialize(saveparentMustActive);
        }

        /**
         * Call when a product has been buyed
         */
        public void OnPurchaseEnded(string productId)
        {
            BankPurchasesDefinition bankDefinition = BankManager.Instance.GetBankPurchaseDefinition(productId);

            if (bankDefinition != null && bankDefinition.bankCategory == 3)
            {
                if (SpecialOfferManager.Instance.GetRemainingAmount(SpecialOfferManager.Instance.GetSpecialOffer(productId)) > 0)
                {
                    Initialize(saveparentMustActive);
                }
            }
        }
        /// <summary>
        /// Registers in Start and not in Awake, and the flag keeps the listener from being added
        /// twice.
        /// </summary>
        void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnPurchaseEnded);
                m_Registered = true;
            }
        }

        private void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnPurchaseEnded);
            }
        }
    };
}
