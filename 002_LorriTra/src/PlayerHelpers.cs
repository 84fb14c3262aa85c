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
        /// The hard currency a world-map video rewards (the ads configuration's).
        /// </summary>
        public static int GetHCRewardForAd()
        {
            return GameConfiguration.adsUnitConfiguration.hcRewardWorldMap;
        }

        /// <summary>
        /// The text id to show with a count: singularKey for 1 or less, pluralKey above.
        /// </summary>
        public static string GetSinglOrPluralByValue(int value, string singularKey, string pluralKey)
        {
            return value > 1 ? pluralKey : singularKey;
        }
    }
}
