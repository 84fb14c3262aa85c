using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Hands out the game's configuration assets, each loaded from Resources on first use.
    /// </summary>
    public static class GameConfiguration
    {
        private static T Load<T>(ref T cache, string path) where T : Object
        {
            if (cache == null)
                cache = Resources.Load<T>("Config\\" + path);
            return cache;
        }

        private static InitialPlayerParametersObject m_InitialPlayerParameters;
        public static InitialPlayerParametersObject initialPlayerParameters {
            get {
                return Load(ref m_InitialPlayerParameters, "InitialPlayerParameters");
            }
        }

        private static DataModel.TournamentDefinitionObject[] m_TournamentDefinitions;
        /// <summary>
        /// The tournament calendars, one a season: Tournaments\Season1, Season2, ... up to the first
        /// season that has none.
        /// </summary>
        public static DataModel.TournamentDefinitionObject[] tournamentDefinitions {
            get {
                if (m_TournamentDefinitions == null)
                {
                    var seasons = new System.Collections.Generic.List<DataModel.TournamentDefinitionObject>();
                    DataModel.TournamentDefinitionObject season;
                    while ((season = Resources.Load<DataModel.TournamentDefinitionObject>("Config\\Tournaments\\Season" + (seasons.Count + 1))) != null)
                        seasons.Add(season);
                    m_TournamentDefinitions = seasons.ToArray();
                }
                return m_TournamentDefinitions;
            }
        }

        private static TournamentCategoryObject m_TournamentCategories;
        public static TournamentCategoryObject tournamentCategories {
            get {
                return Load(ref m_TournamentCategories, "TournamentCategories");
            }
        }

        private static TournamentCategorySpecificRulesObject m_TournamentCategorySpecificRulesObject;
        public static TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject {
            get {
                return Load(ref m_TournamentCategorySpecificRulesObject, "TournamentCategorySpecificRules");
            }
        }

        private static TournamentSurfaceSkinObject m_TournamentSurfaceSkins;
        /// <summary>
        /// The skin of that surface; null when it has none.
        /// </summary>
        public static DataModel.TournamentSurfaceSkin GetSurfaceSkin(string surfaceId)
        {
            foreach (DataModel.TournamentSurfaceSkin skin in Load(ref m_TournamentSurfaceSkins, "TournamentSurfaceSkins").definitions)
            {
                if (skin.surfaceId == surfaceId)
                    return skin;
            }
            return null;
        }

        private static TopSeedAchievementObject m_Achievements;
        public static DataModel.TopSeedAchievement[] achievements {
            get {
                return Load(ref m_Achievements, "Achievements").definitions;
            }
        }
    }
}
