namespace LorriTra
{
    /// <summary>
    /// Helpers over player profiles for the views.
    /// </summary>
    public static class PlayerHelpers
    {
        /// <summary>
        /// The view over the managed player's profile; null before a game state is loaded.
        /// </summary>
        public static DataModelView.PlayerProfile GetManagedPlayerProfile()
        {
            return Game.gameState != null ? Game.gameState.players.firstPlayer : null;
        }

        /// <summary>
        /// The profile's tennis level, in percent of the configured maximum skill value.
        /// </summary>
        public static float GetPlayersTennisLevel(DataModel.PlayerProfile profile)
        {
            return TennisLevel.Calculate(profile.skills, true);
        }

        /// <summary>
        /// Whether the managed player owns at least that much hard currency; with no game loaded
        /// nothing is owned, so only a price of 0 or less is affordable.
        /// </summary>
        public static bool HasEnoughHC(int amount)
        {
            DataModelView.PlayerProfile profile = GetManagedPlayerProfile();
            return (profile != null ? profile.inventory.hardCurrency : 0) >= amount;
        }

        /// <summary>
        /// Sprite id of a surface's icon: the surface id (a text id) and "_ICON".
        /// </summary>
        public static string GetSurfaceIcon(string surfaceId)
        {
            return surfaceId + "_ICON";
        }

        /// <summary>
        /// Sprite id of a surface's icon in the practice list: the surface id and "_ICON_GRINDING".
        /// </summary>
        public static string GetSurfaceIconGrinding(string surfaceId)
        {
            return surfaceId + "_ICON_GRINDING";
        }

        /// <summary>
        /// First and last name. The names of computer-run profiles (the flag) are text ids, shown
        /// translated.
        /// </summary>
        public static string GetFullName(DataModel.PlayerProfile.PersonalInformation personal, bool isComputer)
        {
            if (!isComputer)
            {
                return personal.fullName;
            }
            return I18N.GetFormat(personal.firstName) + " " + I18N.GetFormat(personal.lastName);
        }

        /// <summary>
        /// Initial of the first name and the last name ("A. Smith"); computer-run profiles' names are
        /// translated first.
        /// </summary>
        public static string GetFullShortName(DataModel.PlayerProfile.PersonalInformation personal, bool isComputer)
        {
            if (!isComputer)
            {
                return personal.fullShortName;
            }
            DataModel.PlayerProfile.PersonalInformation translated = new DataModel.PlayerProfile.PersonalInformation();
            translated.firstName = I18N.GetFormat(personal.firstName);
            translated.lastName = I18N.GetFormat(personal.lastName);
            return translated.fullShortName;
        }

        /// <summary>
        /// The short name followed by the seed in brackets: "A. Smith (3)". The seed is the rank, or in
        /// an event or the simulation tool the seed they set (overridingSeed); none below 1.
        /// </summary>
        public static string GetNameToDisplayWithSeed(DataModel.PlayerProfile profile, bool isEventOrTool)
        {
            string name = GetFullShortName(profile.personal, profile.id.type == DataModel.ProfileType.NPC);
            int seed = isEventOrTool ? profile.overridingSeed : profile.gameplay.rank;
            return seed >= 1 ? name + " (" + seed + ")" : name;
        }

        /// <summary>
        /// The country's name in the current language (text id "ID_COUNTRY_" and the code).
        /// </summary>
        public static string GetCountryNameLocalized(string countryCode)
        {
            return I18N.GetFormat("ID_COUNTRY_" + countryCode);
        }

        /// <summary>
        /// Weeks in a season of the calendar, to count weeks played over seasons.
        /// </summary>
        private const int WeeksInSeason = 52;

        /// <summary>
        /// The hard currency given once for the first like of the Facebook page.
        /// </summary>
        public static int GetSocialFirstLikeReward()
        {
            return GameConfiguration.socialRewardsConfiguration.firstLikeHCReward;
        }

        /// <summary>
        /// The hard currency given once for the first Facebook login.
        /// </summary>
        public static int GetSocialFirstLoginReward()
        {
            return GameConfiguration.socialRewardsConfiguration.firstLoginHCReward;
        }

        /// <summary>
        /// Weeks played over all careers: the finished careers' last season and week, then the
        /// current career's season and week (seasons of WeeksInSeason weeks). It only grows, so it
        /// can date a later display. 0 with no game loaded.
        /// </summary>
        public static int GetTotalNumberWeekPlayed()
        {
            if (!Game.isAvailable)
            {
                return 0;
            }
            int weeks = 0;
            foreach (DataModel.GameState.CareerHistory career in Game.currentGameState.careerHistory)
            {
                weeks += career.lastSeason * WeeksInSeason + career.lastWeek;
            }
            return weeks + Game.currentGameState.currentSeason * WeeksInSeason + Game.currentGameState.currentWeek;
        }

        /// <summary>
        /// The text id to use for a count: the plural one above 1, else the singular one.
        /// </summary>
        public static string GetSinglOrPluralByValue(int value, string singularId, string pluralId)
        {
            return value > 1 ? pluralId : singularId;
        }

        /// <summary>
        /// Before a step that needs the player's consent (a GDPRPopupsObject id): when the table
        /// enables that consent popup and the consent is not in the save yet, records the request in
        /// PersistentData (popup, screen, whether it comes from a flow, the step to run once the
        /// consent is saved), opens the popup over the current screen (route /home/GDPRPopup) and
        /// answers true. Otherwise runs the step at once and answers false.
        /// </summary>
        public static bool GoToGDPRPopupIfNecessary(int popupId, bool comeFromFlow, AppAnalytics.ScreenName comeFromScreen, System.Action nextAction)
        {
            if (GameConfiguration.GDPRPopupsObject.IsActive(popupId) && !HasGivenGDPRConsent(popupId))
            {
                PersistentData.GDPRPopupState = popupId;
                PersistentData.GDPRComeFromFlow = comeFromFlow;
                PersistentData.GDPRComeFromScreen = comeFromScreen;
                PersistentData.GDPRNextAction = nextAction;
                Router.ForwardTo(new _Router.Request("/home/GDPRPopup"));
                return true;
            }
            nextAction();
            return false;
        }

        /// <summary>
        /// Whether the save holds the consent of that popup (Facebook or Helpshift; none for others).
        /// </summary>
        private static bool HasGivenGDPRConsent(int popupId)
        {
            if (!Game.isAvailable || Game.currentGameState.socialInfo == null)
            {
                return false;
            }
            if (popupId == GDPRPopupsObject.ID_POPUP_FACEBOOK)
            {
                return Game.currentGameState.socialInfo.gdprFacebookPopupAgreed;
            }
            if (popupId == GDPRPopupsObject.ID_POPUP_HELPSHIFT)
            {
                return Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed;
            }
            return false;
        }
    }
}
