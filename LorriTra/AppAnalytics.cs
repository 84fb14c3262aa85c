/*
 * Turns game happenings into analytics events. Each public method names one event and pairs its
 * arguments with fixed parameter keys, and every one of them passes through the private Send. Send
 * folds the alternating key and value list into a dictionary and hands it, with the event name, to
 * AnalyticsService.LogEvent. Enum values are reported by their member names, so those names are
 * the text that arrives. The helpers near the end work differently: they build or fill string
 * dictionaries for requests to the game's server from the current game state and device
 * properties, and send nothing themselves.
 */
using System.Collections.Generic;
using Analytics;

namespace LorriTra
{
    /// <summary>
    /// The game's analytics events: each call hands one named event with its parameters to the
    /// analytics service.
    /// </summary>
    public static class AppAnalytics
    {
        /// <summary>
        /// These values are sent through ToString, so each member's name, spelling and underscores
        /// included, is the exact value reported. Settings_GameOptions arrives as
        /// "Settings_GameOptions", and renaming a member changes the reported data.
        /// </summary>
        public enum ScreenName
        {
            Bank,
            CalendarDetailsPage,
            CustomerSupport,
            FacebookLikePopup,
            FacebookLikeSuccessPopup,
            Settings_GameOptions,
            Settings_GameSave,
            ShareImage,
            SpecialOfferPopup,
            StarterPackPopup,
            TennisClub,
            gameSaveUploadPopup_Loading,
        }

        public enum FacebookLikeSource
        {
            WorldMap,
            Settings,
        }

        public enum MatchSpeedSource
        {
            Settings,
        }

        public enum contentCodeSource
        {
            Settings,
        }

        public enum contentCodeResult
        {
            Success,
            ErrorExpired,
            ErrorAlreadyUsed,
            ErrorInvalid,
        }

        public enum contentCodeType
        {
            Hybrid,
        }

        /// <summary>
        /// Each member's name is itself an event name, sent with no parameters by the purchase
        /// methods below. PurchaseProductStorePriceInEuroSuperiorOrEqualTo4_99 arrives as exactly
        /// that string, so the bracket is carried only by the name.
        /// </summary>
        public enum EventName
        {
            PurchaseProductStorePriceInEuroInferiorTo10,
            PurchaseProductStorePriceInEuroBetween10And20,
            PurchaseProductStorePriceInEuroBetween20And30,
            PurchaseProductStorePriceInEuroBetween30And50,
            PurchaseProductStorePriceInEuroBetween50And100,
            PurchaseProductStorePriceInEuroSuperiorTo100,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo0_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo1_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo3_49,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo4_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo5_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo7_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo9_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo14_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo19_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo29_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo39_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo49_99,
            PurchaseProductStorePriceInEuroSuperiorOrEqualTo99_99,
            TotalSpentAmountBetween5And10,
            TotalSpentAmountBetween10And15,
            TotalSpentAmountBetween15And20,
            TotalSpentAmountBetween20And30,
            TotalSpentAmountBetween30And50,
            TotalSpentAmountBetween50And100,
            TotalSpentAmountBetween100And200,
            TotalSpentAmountBetween200And500,
            TotalSpentAmountSuperiorTo500,
        }

        public static void SendShowScreenEvent(ScreenName screen)
        {
            // One parameter, "screen", holds the member name; ScreenName.Bank logs show_screen
            // with screen = "Bank".
            Send("show_screen", "screen", screen.ToString());
        }

        public static void fbLikePopupDisplayed(string source)
        {
            Send("fb_like_popup_displayed", "source", source);
        }

        public static void fbLikeButtonClicked(string source)
        {
            Send("fb_like_button_clicked", "source", source);
        }

        public static void fbLikeWelcomeToFBCommunityPopup(string source)
        {
            Send("fb_like_welcome_to_fb_community_popup", "source", source);
        }

        /// <summary>
        /// Unlike the like-popup events above, which take free text, these GDPR events take a
        /// ScreenName. Only listed screens can therefore be reported as source.
        /// </summary>
        public static void fbGDPROptInChecked(ScreenName source)
        {
            Send("fb_gdpr_optin_checked", "source", source.ToString());
        }

        public static void fbGDPRPopupDisplayed(ScreenName source)
        {
            Send("fb_gdpr_popup_displayed", "source", source.ToString());
        }

        public static void helpshiftGDPROptInChecked(ScreenName source)
        {
            Send("helpshift_gdpr_optin_checked", "source", source.ToString());
        }

        public static void helpshiftGDPRPopupDisplayed(ScreenName source)
        {
            Send("helpshift_gdpr_popup_displayed", "source", source.ToString());
        }

        /// <summary>
        /// A rewarded video is launched from a placement: the ad's series index (-1 when the unit
        /// has none), the rewards offered (soft currency, hard currency, energy) and the staff and
        /// training it is for ("NA" and 0 when none).
        /// </summary>
        public static void RewardedVideoStarted(string placement, string adSource, int seriesIndex, int scReward, int hcReward, int energyReward,
                                                string staffId, int staffLevel, string trainingId, int trainingLevel)
        {
            // Keys and values must alternate in the order Send expects. A value dropped from the
            // middle would shift every later key onto the wrong value, so any addition must come
            // as a key and its value together.
            Send("rewarded_video_started", "placement", placement, "ad_source", adSource, "series_index", seriesIndex,
                 "sc_reward", scReward, "hc_reward", hcReward, "energy_reward", energyReward,
                 "staff_id", staffId, "staff_level", staffLevel, "training_id", trainingId, "training_level", trainingLevel);
        }

        /// <summary>
        /// How a rewarded video ended ("Viewed", "Skipped", "Not available"), with the same
        /// parameters as RewardedVideoStarted.
        /// </summary>
        public static void RewardedVideoFinished(string result, string placement, string adSource, int seriesIndex, int scReward, int hcReward, int energyReward,
                                                 string staffId, int staffLevel, string trainingId, int trainingLevel)
        {
            // The result comes first, followed by exactly the parameter keys of
            // rewarded_video_started.
            Send("rewarded_video_finished", "result", result, "placement", placement, "ad_source", adSource, "series_index", seriesIndex,
                 "sc_reward", scReward, "hc_reward", hcReward, "energy_reward", energyReward,
                 "staff_id", staffId, "staff_level", staffLevel, "training_id", trainingId, "training_level", trainingLevel);
        }

        public static void adInCubeConsentPopupDisplayed(bool displayed)
        {
            // The flag is passed as a boxed bool, not as text. Send stores every value as object,
            // so numbers and flags keep their types in the parameter dictionary.
            Send("adincube_consent_popup_displayed", "displayed", displayed);
        }

        public static void adInCubeConsentPopupError(string errorCode)
        {
            Send("adincube_consent_popup_error", "error", errorCode);
        }

        public static void mailingListURLDisplayed(string source)
        {
            Send("mailing_list_url_displayed", "source", source);
        }

        public static void gDPRDataPrivacyPolicyURL(string source)
        {
            Send("gdpr_data_privacy_policy_url", "source", source);
        }

        public static void UnitSpeedUpdated(string unit)
        {
            Send("unit_speed_updated", "unit", unit);
        }

        public static void CloudSavePopupDisplayed(string source)
        {
            Send("cloud_save_popup_displayed", "source", source);
        }

        public static void CloudRestorePopupDisplayed(string source)
        {
            Send("cloud_restore_popup_displayed", "source", source);
        }

        public static void storePurchaseRestorationStarted(string source, string platform)
        {
            Send("store_purchase_restoration_started", "source", source, "platform", platform);
        }

        public static void contentCodeStarted(string source)
        {
            Send("content_code_started", "source", source);
        }

        public static void contentCodePopupDisplayed(string code, string source, string type, string result)
        {
            Send("content_code_popup_displayed", "code", code, "source", source, "type", type, "result", result);
        }

        public static void contentCodeFinished(string code, string source, string type)
        {
            Send("content_code_finished", "code", code, "source", source, "type", type);
        }

        public static void fbPurchase(string productId, float storePrice)
        {
            // storePrice goes out as a float under store_price, and no currency is attached to
            // this event.
            Send("fb_purchase", "product_id", productId, "store_price", storePrice);
        }

        public static void IapFirstFeedbackFromStore(string result, string productId, string productName, int contentCount, float price, string currency, string transactionId)
        {
            Send("iap_first_feedback_from_store", "result", result, "product_id", productId, "product_name", productName,
                 "content_count", contentCount, "price", price, "currency", currency, "transaction_id", transactionId);
        }

        public static void IapDorrobexServerValidation(string result, string error, string productId, string productName, int contentCount, float price, string currency, string transactionId)
        {
            // Uses the keys of iap_first_feedback_from_store plus error, so the two events share
            // product_id and transaction_id. The event name is not the method name.
            Send("iap_server_validation", "result", result, "error", error, "product_id", productId, "product_name", productName,
                 "content_count", contentCount, "price", price, "currency", currency, "transaction_id", transactionId);
        }

        /// <summary>
        /// The managed player's tennis level, as sent with purchases; 0 without a game.
        /// </summary>
        public static float GetTennisLevelAnalytics()
        {
            // When no managed player exists this is null, and 0 is returned in place of a level.
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
            return player != null ? PlayerHelpers.GetPlayersTennisLevel(player._source) : 0f;
        }

        public static void storePurchaseFinished(string brandSegment, string screen, string errorType, float durationSeconds, string result,
            string productId, string productName, int contentCount, float storePrice, int level, int rank, float tennisLevel,
            int cardCount, int softCurrency, int hardCurrency, int season, int week, int hoursPlayed, int calendarDaysPlayed,
            string currency, float price, string tierAndroid, string tierIOS, int secondsPlayed, string segmentId,
            string segmentTags, string promotionProductId, int discount)
        {
            // Several keys are shorter than their arguments: durationSeconds goes out as duration,
            // cardCount as cards, and softCurrency and hardCurrency as sc and hc. All 28 arguments
            // are sent, each paired with its own key.
            Send("store_purchase_finished", "brand_segment", brandSegment, "screen", screen, "error_type", errorType,
                 "duration", durationSeconds, "result", result, "product_id", productId, "product_name", productName,
                 "content_count", contentCount, "store_price", storePrice, "level", level, "rank", rank, "tennis_level", tennisLevel,
                 "cards", cardCount, "sc", softCurrency, "hc", hardCurrency, "season", season, "week", week,
                 "hours_played", hoursPlayed, "calendar_days_played", calendarDaysPlayed, "currency", currency, "price", price,
                 "tier_android", tierAndroid, "tier_ios", tierIOS, "seconds_played", secondsPlayed, "segment_id", segmentId,
                 "segment_tags", segmentTags, "promotion_product_id", promotionProductId, "discount", discount);
        }

        public static void afPurchase(string currency, float price, int contentCount, string productId, float storePrice,
            int hoursPlayed, int calendarDaysPlayed, string tierAndroid, string tierIOS, int secondsPlayed, string segmentId,
            string segmentTags, float amountPaid, string transactionId)
        {
            // price, store_price and amount_paid are three separate values, each copied unchanged
            // from its argument.
            Send("af_purchase", "currency", currency, "price", price, "content_count", contentCount, "product_id", productId,
                 "store_price", storePrice, "hours_played", hoursPlayed, "calendar_days_played", calendarDaysPlayed,
                 "tier_android", tierAndroid, "tier_ios", tierIOS, "seconds_played", secondsPlayed, "segment_id", segmentId,
                 "segment_tags", segmentTags, "amount_paid", amountPaid, "transaction_id", transactionId);
        }

        /// <summary>
        /// The price bracket of a purchase; the event is named after it.
        /// </summary>
        public static void IapProductPurchased(EventName eventName)
        {
            // No parameters are sent. EventName.TotalSpentAmountBetween10And15 logs an event of
            // that name with an empty parameter dictionary.
            Send(eventName.ToString());
        }

        public static void IapProductPurchasedPriceSuperiorToX(EventName eventName)
        {
            // The body is identical to IapProductPurchased: the event name alone carries the
            // information.
            Send(eventName.ToString());
        }

        public static void IapTotalSpentAmountReached(EventName eventName)
        {
            // This also sends only the member name, with an empty parameter dictionary.
            Send(eventName.ToString());
        }

        public static void localNotificationsDisabled()
        {
            // With no pairs, Send's loop never runs, so the event goes out with an empty parameter
            // dictionary.
            Send("local_notifications_disabled");
        }

        public static void localNotificationReceived(string notificationId, string sessionId, bool opened)
        {
            Send("local_notification_received", "notification_id", notificationId, "session_id", sessionId, "opened", opened);
        }

        public static void gameSaveUploadPopupDisplayed(string saveType, bool advertisingIdModified, bool displayed)
        {
            Send("game_save_upload_popup_displayed", "save_type", saveType, "advertising_id_modified", advertisingIdModified, "displayed", displayed);
        }

        public static void gameSaveUploadStarted(string saveType, bool advertisingIdModified)
        {
            Send("game_save_upload_started", "save_type", saveType, "advertising_id_modified", advertisingIdModified);
        }

        /// <summary>
        /// The name a code reward type is reported under.
        /// </summary>
        public static string GetContentCodeTypeValue(DataModel.CodeContentType type)
        {
            // The member name is the reported value, the same text ToString gives wherever these
            // events send enum values.
            return type.ToString();
        }

        /// <summary>
        /// What identifies the device and the application in the requests sent to the game's server.
        /// </summary>
        public static Dictionary<string, string> GetUserParameters()
        {
            // A new dictionary is built on every call, so entries added to it, for instance by
            // AddCommonUserData or AddCommonGameData, never reach another request. platform is the
            // RuntimePlatform member name, such as "Android".
            return new Dictionary<string, string>
            {
                { "device_uuid", UnityEngine.SystemInfo.deviceUniqueIdentifier },
                { "app_version", UnityEngine.Application.version },
                { "platform", UnityEngine.Application.platform.ToString() },
            };
        }

        /// <summary>
        /// Adds what is known of the player to data sent to the game's server: the application's
        /// language and, with segmentation, the segment the player belongs to.
        /// </summary>
        public static void AddCommonUserData(Dictionary<string, string> data, bool segmentation = false)
        {
            // The indexer replaces an existing language entry instead of throwing. When I18N isn't
            // available, the device's SystemLanguage member name, such as "English", is written
            // instead.
            data["language"] = I18N.isAvailable ? I18N.GetCurrentLanguage() : UnityEngine.Application.systemLanguage.ToString();
            // segment_id is added only when it is asked for and both the game state and its
            // segmentation data exist. Otherwise the key is left out rather than given an empty
            // value.
            if (segmentation && Game.currentGameState != null && Game.currentGameState.segmentationData != null)
            {
                data["segment_id"] = Game.currentGameState.segmentationData.segmentId;
            }
        }

        /// <summary>
        /// Adds where the player's game stands to data sent to the game's server: the career, season
        /// and week, the experience level and the currencies.
        /// </summary>
        public static void AddCommonGameData(Dictionary<string, string> data)
        {
            // A loaded game state with a player is a precondition. Because the player is read
            // first, a missing profile database throws before any key is written.
            DataModel.PlayerProfile player = Game.currentGameState.playerProfileDB.player;
            // Every value is written as text via ToString, and keys already present are
            // overwritten.
            data["career"] = Game.currentGameState.currentCareer.ToString();
            data["season"] = Game.currentGameState.currentSeason.ToString();
            data["week"] = Game.currentGameState.currentWeek.ToString();
            data["xp_level"] = player.currency.experienceLevel.ToString();
            data["sc"] = player.currency.softCurrency.ToString();
            data["hc"] = player.currency.hardCurrency.ToString();
        }

        /// <summary>
        /// Sends an event; keysAndValues alternate a parameter name and its value.
        /// </summary>
        private static void Send(string eventName, params object[] keysAndValues)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Walks the list in pairs, with i as the key and i + 1 as its value. The condition
            // drops a trailing key that has no value, so Send("x", "a", 1, "b") logs {a: 1}.
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                // Keys must be strings or the cast throws InvalidCastException, and a repeated key
                // keeps its last value.
                parameters[(string)keysAndValues[i]] = keysAndValues[i + 1];
            }
            AnalyticsService.LogEvent(eventName, parameters);
        }
    }
}
