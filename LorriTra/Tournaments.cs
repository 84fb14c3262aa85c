using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// The tournaments of the game: the calendar (GameConfiguration.tournamentDefinitions, one file
    /// a season), the categories, and the tournament being played.
    /// </summary>
    public static class Tournaments
    {
        /// <summary>
        /// The tournament the player is in; null when none.
        /// </summary>
        public static DataModel.Tournament GetActiveTournament()
        {
            return Game.currentGameState != null ? Game.currentGameState.activeTournament : null;
        }

        public static TournamentDefinitionObject[] GetAllTournaments()
        {
            return GameConfiguration.tournamentDefinitions;
        }

        /// <summary>
        /// The tournaments of that season that start in that week, in calendar order (none: empty).
        /// </summary>
        public static TournamentDefinition[] GetTournaments(int season, int week)
        {
            List<TournamentDefinition> tournaments = new List<TournamentDefinition>();
            foreach (TournamentDefinition definition in GetSeason(season))
            {
                if (definition.weekNumber == week)
                {
                    tournaments.Add(definition);
                }
            }
            return tournaments.ToArray();
        }

        /// <summary>
        /// The definition with that id in that season; null when there is none.
        /// </summary>
        public static TournamentDefinition GetTournament(int season, string tournamentDefinitionId)
        {
            foreach (TournamentDefinition definition in GetSeason(season))
            {
                if (definition.tournamentDefinitionId == tournamentDefinitionId)
                {
                    return definition;
                }
            }
            return null;
        }

        /// <summary>
        /// The last week that a tournament of the season covers (its start week plus its duration);
        /// 0 for a season with none.
        /// </summary>
        public static int GetSeasonMaxWeek(int season)
        {
            int maxWeek = 0;
            foreach (TournamentDefinition definition in GetSeason(season))
            {
                int lastWeek = definition.weekNumber + System.Math.Max(definition.weekDuration, 1) - 1;
                if (lastWeek > maxWeek)
                {
                    maxWeek = lastWeek;
                }
            }
            return maxWeek;
        }

        /// <summary>
        /// The category whose categoryConfigurationID the definition names; null when none does.
        /// </summary>
        public static TournamentCategory GetTournamentCategoryConfiguration(TournamentDefinition definition)
        {
            if (!definition || !GameConfiguration.tournamentCategories)
            {
                return null;
            }
            foreach (TournamentCategory category in GameConfiguration.tournamentCategories.definitions)
            {
                if (category.categoryConfigurationID == definition.categoryConfigurationID)
                {
                    return category;
                }
            }
            return null;
        }

        /// <summary>
        /// The type of the first category with that categoryId; Normal when none has it.
        /// </summary>
        public static Tournament.TournamentType GetTournamentType(string categoryId)
        {
            if (GameConfiguration.tournamentCategories)
            {
                foreach (TournamentCategory category in GameConfiguration.tournamentCategories.definitions)
                {
                    if (category.categoryId == categoryId)
                    {
                        return category.tournamentType;
                    }
                }
            }
            return Tournament.TournamentType.Normal;
        }

        /// <summary>
        /// Whether the tournament being played belongs to an in-game event.
        /// </summary>
        public static bool IsEventTournament()
        {
            Tournament tournament = GetActiveTournament();
            return tournament && tournament.definition && InGameEventsManager.Instance.IsThisTournamentFromEvent(tournament.definition);
        }

        private static IEnumerable<TournamentDefinition> GetSeason(int season)
        {
            foreach (TournamentDefinitionObject file in GetAllTournaments())
            {
                if (file.seasonNumber == season)
                {
                    foreach (TournamentDefinition definition in file.definitions)
                    {
                        yield return definition;
                    }
                }
            }
        }
    }
}
