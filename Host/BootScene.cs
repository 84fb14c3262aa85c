using System;
using System.IO;
using System.Reflection;
using LorriTra._DevTools;
using LorriTra._I18N;
using LorriTra._UIUX;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Host
{
    /// <summary>
    /// The boot scene, built in code from the project's own components as Unity would load it,
    /// with the serialized references the scene would hold.
    /// </summary>
    public static class BootScene
    {
        public static string ResourcesRoot {
            get {
                return Path.Combine(AppContext.BaseDirectory, "Resources");
            }
        }

        /// <summary>The loading text that BootLocalization fills.</summary>
        public static Text LoadingText { get; private set; }

        /// <summary>Sets the engine stand-in up as a device would be.</summary>
        public static void SetUp(string persistentDataPath)
        {
            EngineHost.Reset(persistentDataPath, ResourcesRoot);
        }

        public static GameObject Build()
        {
            GameObject root = null;
            EngineHost.Build(() =>
            {
                root = new GameObject("Boot");
                root.AddComponent<PersistentData>();
                root.AddComponent<DorrobexServerManager>();
                Wire(Wire(root.AddComponent<UnityI18N>(), "m_Instance"), "m_TranslateSystem", Resources.Load<DataModel.I18NTranslateSystem>("I18N/default.TranslateSystem"));
                Wire(Wire(root.AddComponent<UnityUIUX>(), "m_Instance"), "m_Configuration", Resources.Load<UIUXConfigurationObject>("Config/Default.uiux"));
                root.AddComponent<UnityDevTools>();

                LoadingText = new GameObject("Loading", typeof(RectTransform)).AddComponent<Text>();
                LoadingText.transform.SetParent(root.transform, false);
                BootLocalization localization = root.AddComponent<BootLocalization>();
                Wire(localization, "m_LocalizedText", LoadingText);
                I18NDictionaryObject english = Resources.Load<I18NDictionaryObject>("I18N/System.en_US.i18n");
                foreach (string language in new[] { "English", "German", "Spanish", "Italian", "Portuguese", "Japanese", "Korean" })
                    Wire(localization, "m_Localization" + language, english);
                Wire(localization, "m_LocalizationFrench", Resources.Load<I18NDictionaryObject>("I18N/System.fr_FR.i18n"));

                // The ad SDK wrapper: it sets the SDK up and fetches a rewarded video; its Animator
                // plays the black screen around each ad.
                IronSourceManager ads = new GameObject("IronSourceManager", typeof(RectTransform)).AddComponent<IronSourceManager>();
                ads.transform.SetParent(root.transform, false);
                Wire(ads, "m_animator", ads.gameObject.AddComponent<Animator>());

                // The popup that offers to send the save after a boot that crashed: its error popup is
                // the first item of a one-item list.
                SendSavePopupBoot sendSavePopup = new GameObject("SendSavePopupBoot", typeof(RectTransform)).AddComponent<SendSavePopupBoot>();
                sendSavePopup.transform.SetParent(root.transform, false);
                sendSavePopup.gameObject.AddComponent<Animator>();
                LorriTra.UI.UILimitedListNoData errors = new GameObject("Errors", typeof(RectTransform)).AddComponent<LorriTra.UI.UILimitedListNoData>();
                errors.transform.SetParent(sendSavePopup.transform, false);
                ErrorSendSave error = new GameObject("Error", typeof(RectTransform)).AddComponent<ErrorSendSave>();
                error.transform.SetParent(errors.transform, false);
                Wire(error, "m_Message", Child<Text>(error.gameObject, "Message"));
                Wire(errors, "m_ItemTemplate", error.GetComponent<RectTransform>());
                Wire(errors, "m_ItemCapacity", 1);
                Wire(sendSavePopup, "m_ErrorPopupParent", errors);
                Wire(sendSavePopup, "m_InputEmail", Child<InputField>(sendSavePopup.gameObject, "InputEmail"));
                Wire(sendSavePopup, "m_UploadingSave", Child<Image>(sendSavePopup.gameObject, "UploadingSave"));
                Wire(sendSavePopup, "m_MailDisplay", Child<Text>(sendSavePopup.gameObject, "MailDisplay"));
                sendSavePopup.gameObject.SetActive(false);
                Wire(root.AddComponent<BootGame>(), "m_SendSavePopup", sendSavePopup);

                // The managers the game keeps for its whole run, and the receiver of the device's notification callbacks.
                root.AddComponent<LocalNotificationsCallbacks>();
                root.AddComponent<LiveOpsIngameEventsManager>();
                GameObject restorePopup = new GameObject("Google Cloud Restore Popup");
                restorePopup.transform.SetParent(root.transform, false);
                restorePopup.SetActive(false);
                Wire(root.AddComponent<GoogleCloudManager>(), "m_RestoreConfirmPopup", restorePopup);

                // The bank: the store (InAppManager) set up by BankManager once the game is loaded,
                // with the popups the scene holds (bank messages, IAP error, chest opening).
                BankPopup bankPopup = new GameObject("BankPopup", typeof(RectTransform)).AddComponent<BankPopup>();
                bankPopup.transform.SetParent(root.transform, false);
                foreach (string text in new[] { "m_InfoText", "m_InfoLowerText" })
                {
                    Text popupText = new GameObject(text, typeof(RectTransform)).AddComponent<Text>();
                    popupText.transform.SetParent(bankPopup.transform, false);
                    Wire(bankPopup, text, popupText);
                }
                bankPopup.gameObject.SetActive(false);
                BaseAnimatorAppFlowView bankIAPErrorPopup = new GameObject("BankIAPErrorPopup", typeof(RectTransform)).AddComponent<BaseAnimatorAppFlowView>();
                bankIAPErrorPopup.transform.SetParent(root.transform, false);
                bankIAPErrorPopup.gameObject.SetActive(false);
                GameObject chestOpeningPopup = new GameObject("ChestOpeningPopup", typeof(RectTransform));
                chestOpeningPopup.transform.SetParent(root.transform, false);
                chestOpeningPopup.SetActive(false);
                BankManager bank = root.AddComponent<BankManager>();
                Wire(bank, "m_InAppManager", root.AddComponent<InAppManager>());
                Wire(bank, "m_BankPopup", bankPopup);
                Wire(bank, "m_BankIAPErrorPopup", bankIAPErrorPopup);
                Wire(bank, "m_ChestOpeningPopup", chestOpeningPopup);

                FacebookManager facebook = root.AddComponent<FacebookManager>();
                Wire(facebook, "m_ConnectionLostPopUp", Popup(root, "ConnectionLostPopUp"));
                Wire(facebook, "m_LogoutPopUp", Popup(root, "LogoutPopUp"));
                Wire(facebook, "m_FirstLoginRewardPopUp", Popup(root, "FirstLoginRewardPopUp").AddComponent<FacebookFirstLoginRewardAppFlowView>());

                // The Facebook cloud save with its auto-save and restore popups, and the achievements.
                FacebookCloudManager facebookCloud = root.AddComponent<FacebookCloudManager>();
                Wire(facebookCloud, "m_AutoSavePopup", Popup(root, "AutoSavePopup"));
                Wire(facebookCloud, "m_RestoreConfirmPopup", Popup(root, "FacebookRestorePopup"));
                root.AddComponent<AchievementsManager>();
            });
            return root;
        }

        /// <summary>
        /// Runs frames until boot is done; false when it never ends.
        /// </summary>
        public static bool RunBoot()
        {
            EngineHost.RunUntil(() => BootGame.isDone);
            // The store is set up once the game is loaded; it retries every 5 s when it fails.
            if (BootGame.isDone)
                EngineHost.RunUntil(() => BankManager.Instance.InAppManager.IsInitialized(), 300);
            return BootGame.isDone;
        }

        /// <summary>A popup of the scene, hidden until shown.</summary>
        private static GameObject Popup(GameObject parent, string name)
        {
            GameObject popup = new GameObject(name, typeof(RectTransform));
            popup.transform.SetParent(parent.transform, false);
            popup.SetActive(false);
            return popup;
        }

        /// <summary>A child object of parent with a component of T.</summary>
        private static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(parent.transform, false);
            return child.AddComponent<T>();
        }

        /// <summary>Sets a serialized field as the scene file would; returns its value.</summary>
        private static object Wire(object target, string field, object value = null)
        {
            FieldInfo info = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (value != null)
                info.SetValue(target, value);
            return info.GetValue(target);
        }
    }
}
