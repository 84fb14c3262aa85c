using System.Collections.Generic;
using UnityEngine;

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
        /// First and last name. Every profile, computer-run (the flag) or not, carries its names as
        /// plain names (as the NPC rows do), so the views that show them directly (fullName,
        /// threeLettersName, lastName) and these helpers show the same name.
        /// </summary>
        public static string GetFullName(DataModel.PlayerProfile.PersonalInformation personal, bool isComputer)
        {
            return personal.fullName;
        }

        /// <summary>
        /// Initial of the first name and the last name ("A. Smith"); plain names for every profile,
        /// as GetFullName.
        /// </summary>
        public static string GetFullShortName(DataModel.PlayerProfile.PersonalInformation personal, bool isComputer)
        {
            return personal.fullShortName;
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
        /// The support e-mail's body: format with {0} the app version, {1} the device model, {2}
        /// its operating system, {3} the device id and {4} the managed player's name (empty with no
        /// game loaded).
        /// </summary>
        public static string FormatBody(string format)
        {
            DataModelView.PlayerProfile profile = GetManagedPlayerProfile();
            string playerName = profile != null ? profile._source.personal.fullName : string.Empty;
            return string.Format(format, UnityEngine.Application.version, UnityEngine.SystemInfo.deviceModel, UnityEngine.SystemInfo.operatingSystem, UnityEngine.SystemInfo.deviceUniqueIdentifier, playerName);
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
            return (int)GetSocialConfigurationValueById(SocialconfigurationID.FIRST_LIKE_REWARD);
        }

        /// <summary>
        /// The hard currency given once for the first Facebook login.
        /// </summary>
        public static int GetSocialFirstLoginReward()
        {
            return (int)GetSocialConfigurationValueById(SocialconfigurationID.FIRST_LOGIN_REWARD);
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

        /// <summary>
        /// The managed player's tennis level.
        /// </summary>
        public static float GetTennisLevel()
        {
            return GetPlayersTennisLevel(GetManagedPlayerProfile()._source);
        }

        /// <summary>
        /// The value of a social setting; 0 when the configuration has none.
        /// </summary>
        public static float GetSocialConfigurationValueById(SocialconfigurationID id)
        {
            foreach (SocialConfigurationObject.SocialConfiguration configuration in GameConfiguration.socialConfigurationObject.definitions)
            {
                if (configuration.id == id)
                {
                    return configuration.value;
                }
            }
            return 0f;
        }

        /// <summary>
        /// The player's calendar save of the tournament played that week of that season; null when
        /// there is none.
        /// </summary>
        public static DataModel.TournamentCalendarSave GetTournamentCalendarSaveBySeasonTime(int season, int week)
        {
            foreach (DataModel.TournamentCalendarSave save in Game.currentGameState.calendarTournaments)
            {
                if (save.seasonNumber != season)
                {
                    continue;
                }
                DataModel.TournamentDefinition definition = Tournaments.GetTournament(save.seasonNumber, save.tournamentDefinitionId);
                if (definition != null && definition.weekNumber == week)
                {
                    return save;
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the player won the tournament: the saved matches reach its final (every group
        /// match, then every round) and the last one was won.
        /// </summary>
        public static bool HasPlayerWonTheTournament(DataModel.TournamentCalendarSave save, DataModel.TournamentDefinition definition)
        {
            int groupMatches = definition.groupCount > 0 ? definition.totalGroupParticipants / definition.groupCount - 1 : 0;
            List<DataModel.TournamentMatchCalendarSave> matches = save.playerTournamentMatchs;
            return matches.Count >= groupMatches + definition.turnCount && matches[matches.Count - 1].playerWon;
        }

        /// <summary>
        /// The ranking points of the tournament's category for the rounds reached: the category's
        /// roundPoints entry for the last round reached, or the one after the last round for the
        /// winner (the nearest entry when the list is shorter); 0 without a category or a round.
        /// </summary>
        public static int GetScoreOfTournamentByCategory(DataModel.TournamentDefinition definition, int roundsReached, bool won)
        {
            DataModel.TournamentCategory category = Tournaments.GetTournamentCategoryConfiguration(definition);
            int index = won ? roundsReached : roundsReached - 1;
            if (category == null || category.roundPoints.Count == 0 || index < 0)
            {
                return 0;
            }
            return category.roundPoints[Mathf.Min(index, category.roundPoints.Count - 1)];
        }

        /// <summary>
        /// The player's ranking points at that week: the points of the tournaments played over the
        /// year that ends then (that season up to the week, and the previous season after it). With
        /// includeThatWeek false, the tournament of that very week is left out.
        /// </summary>
        public static int GetScoreAt(int season, int week, bool includeThatWeek)
        {
            int score = 0;
            foreach (DataModel.TournamentCalendarSave save in Game.currentGameState.calendarTournaments)
            {
                DataModel.TournamentDefinition definition = Tournaments.GetTournament(save.seasonNumber, save.tournamentDefinitionId);
                if (definition == null)
                {
                    continue;
                }
                bool inYear = (save.seasonNumber == season && (definition.weekNumber < week || (includeThatWeek && definition.weekNumber == week)))
                    || (save.seasonNumber == season - 1 && definition.weekNumber > week);
                if (inYear)
                {
                    score += GetScoreOfTournamentByCategory(definition, save.playerTournamentMatchs.Count, HasPlayerWonTheTournament(save, definition));
                }
            }
            return score;
        }

        /// <summary>
        /// The last week before that week of the season that has a tournament, jumping the weeks
        /// without one; 0 when there is none.
        /// </summary>
        public static int GetPrevWeekJumpHole(int season, int week)
        {
            for (int previous = week - 1; previous >= 1; previous--)
            {
                if (Tournaments.GetTournaments(season, previous).Length > 0)
                {
                    return previous;
                }
            }
            return 0;
        }

        /// <summary>
        /// The player's rank before and after the tournament of that week (the calendar save);
        /// null when the player played none.
        /// </summary>
        public static DataModel.TournamentCalendarSave GetAllChangesTournament(int season, int week)
        {
            return GetTournamentCalendarSaveBySeasonTime(season, week);
        }

        /// <summary>
        /// The player's ranks over the career: after each tournament played (those known), then now.
        /// </summary>
        public static IEnumerable<int> GetRankEvolution()
        {
            foreach (DataModel.TournamentCalendarSave save in Game.currentGameState.calendarTournaments)
            {
                if (save.rankAfterTournament > 0)
                {
                    yield return save.rankAfterTournament;
                }
            }
            yield return Game.currentGameState.playerProfileDB.player.gameplay.rank;
        }

        /// <summary>
        /// The managed player's last match in the tournament (the latest turn holding one); null
        /// without a tournament or a match.
        /// </summary>
        public static DataModel.TournamentMatch GetLastMatch(DataModel.Tournament tournament)
        {
            if (!tournament)
            {
                return null;
            }
            for (int i = tournament.turns.Count - 1; i >= 0; i--)
            {
                foreach (DataModel.TournamentMatch match in tournament.turns[i].matches)
                {
                    foreach (DataModel.TournamentMatch.Participant participant in match.participants)
                    {
                        if (participant.profileId != null && participant.profileId.type == DataModel.ProfileType.Player)
                        {
                            return match;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A speed in km/h as the player wants it shown: in miles per hour (rounded) when the
        /// settings ask for MPH.
        /// </summary>
        public static int ConvertSpeedInMphByUserLanguage(int speedKmh)
        {
            PlayerPreferences.SetPlayerSettingsIfNull();
            return Game.currentGameState.settings.playerWantMPH ? Mathf.RoundToInt(speedKmh * 0.621371f) : speedKmh;
        }

        /// <summary>
        /// The unit of the speeds shown: "MPH" or "KMH".
        /// </summary>
        public static string GetMeasurementOfSpeed()
        {
            PlayerPreferences.SetPlayerSettingsIfNull();
            return Game.currentGameState.settings.playerWantMPH ? "MPH" : "KMH";
        }

        /// <summary>
        /// Whether the managed game went through that first-time step; a skipped step counts when
        /// countSkipped is set.
        /// </summary>
        public static bool WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType type, bool countSkipped)
        {
            if (Game.currentGameState == null || Game.currentGameState.appStatistics == null)
            {
                return false;
            }
            DataModel.AppStatistics.FTUE step = Game.currentGameState.appStatistics.ftues.Find(ftue => ftue.type == type);
            return step != null && (step.performed || (countSkipped && step.skipped));
        }

        /// <summary>
        /// Time played over all sessions (AppStatistics), in seconds.
        /// </summary>
        public static int GetTotalTimePlayedInSeconds()
        {
            if (Game.currentGameState == null || Game.currentGameState.appStatistics == null)
            {
                return 0;
            }
            return (int)Game.currentGameState.appStatistics.totalTimePlayedInSeconds;
        }

        /// <summary>
        /// Time played over all sessions, in whole hours.
        /// </summary>
        public static int GetTotalTimePlayedInHours()
        {
            return GetTotalTimePlayedInSeconds() / 3600;
        }

        /// <summary>
        /// Whole days since the game was first launched (AppStatistics); 0 when unknown.
        /// </summary>
        public static int GetCalendarTimePlayedInDays()
        {
            if (Game.currentGameState == null || Game.currentGameState.appStatistics == null || Game.currentGameState.appStatistics.firstLaunchDate <= 0)
            {
                return 0;
            }
            return System.Math.Max(0, (int)(System.DateTime.UtcNow - System.DateTime.FromOADate(Game.currentGameState.appStatistics.firstLaunchDate)).TotalDays);
        }

        /// <summary>
        /// The hard currency a world-map video rewards (the ads configuration's).
        /// </summary>
        public static int GetHCRewardForAd()
        {
            return GameConfiguration.adsUnitConfiguration.hcRewardWorldMap;
        }
    }
}
