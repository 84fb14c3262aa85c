/*
 * Loads the game's configuration assets from Resources under the Config folder and keeps each one
 * in its own static field. Every property or lookup passes a reference to its cache field to Load,
 * so after the first read the same asset comes back without another Resources call. Properties
 * typed as a definition array load a table asset and return its definitions. The tournament
 * calendars are found by loading numbered season assets until one is missing. isAvailable tells
 * whether the initial player parameters could be loaded.
 */
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Hands out the game's configuration assets, each loaded from Resources on first use.
    /// </summary>
    public static class GameConfiguration
    {
        /// <summary>
        /// Fills the given cache field on the first call and returns it; the ref lets one helper
        /// serve every field. The null test uses UnityEngine.Object equality, so a destroyed asset
        /// also counts as missing and is loaded again. When Resources finds nothing, the field
        /// stays null, null is returned, and the next call tries the load again.
        /// </summary>
        private static T Load<T>(ref T cache, string path) where T : Object
        {
            // The folder and the name are joined with a backslash, so "EnergyConfiguration" is
            // looked up as Config\EnergyConfiguration.
            if (cache == null)
                cache = Resources.Load<T>("Config\\" + path);
            return cache;
        }

        /// <summary>
        /// Each pair below is a cache field, null until its first read, and the property that fills
        /// it through Load under the path shown. Only Load assigns these fields, and nothing here
        /// clears them, so a loaded asset is kept for the rest of the process.
        /// </summary>
        private static InitialPlayerParametersObject m_InitialPlayerParameters;
        public static InitialPlayerParametersObject initialPlayerParameters {
            get {
                return Load(ref m_InitialPlayerParameters, "InitialPlayerParameters");
            }
        }

        private static EnergyConfigurationObject m_EnergyConfiguration;
        public static EnergyConfigurationObject energyConfiguration {
            get {
                return Load(ref m_EnergyConfiguration, "EnergyConfiguration");
            }
        }

        private static EnergyRecoveryConfigurationObject m_EnergyRecoveryConfiguration;
        public static EnergyRecoveryConfigurationObject energyRecoveryConfiguration {
            get {
                return Load(ref m_EnergyRecoveryConfiguration, "EnergyRecoveryConfiguration");
            }
        }

        private static EconomicsConfigurationObject m_EconomicsConfigurationObject;
        public static EconomicsConfigurationObject economicsConfigurationObject {
            get {
                return Load(ref m_EconomicsConfigurationObject, "EconomicsConfiguration");
            }
        }

        private static NPCConfigurationObject m_NpcConfiguration;
        public static NPCConfigurationObject npcConfiguration {
            get {
                return Load(ref m_NpcConfiguration, "NPCConfiguration");
            }
        }

        private static DataModel.SkillInterpolationObject m_SkillInterpolation;
        public static DataModel.SkillInterpolationObject skillInterpolation {
            get {
                return Load(ref m_SkillInterpolation, "SkillInterpolation");
            }
        }

        private static PlayerProfileConfigurationObject m_PlayerProfileConfiguration;
        public static PlayerProfileConfigurationObject playerProfileConfiguration {
            get {
                return Load(ref m_PlayerProfileConfiguration, "PlayerProfileConfiguration");
            }
        }

        private static AutoBalancingAITennisLevelObject m_AutoBalancingAITennisLevelObject;
        public static AutoBalancingAITennisLevelObject autoBalancingAITennisLevelObject {
            get {
                return Load(ref m_AutoBalancingAITennisLevelObject, "AutoBalancingAITennisLevel");
            }
        }

        private static NPCEventObject m_NPCEventObject;
        public static NPCEventObject NPCEventObject {
            get {
                return Load(ref m_NPCEventObject, "NPCEvent");
            }
        }

        private static StaffClassLocalizedObject m_StaffClassLocalizedObject;
        public static StaffClassLocalizedObject staffClassLocalizedObject {
            get {
                return Load(ref m_StaffClassLocalizedObject, "StaffClassLocalized");
            }
        }

        private static BankExtraItemInformationsObject m_BankExtraItemInformations;
        public static BankExtraItemInformationsObject bankExtraItemInformations {
            get {
                return Load(ref m_BankExtraItemInformations, "BankExtraItemInformations");
            }
        }

        private static CommunityGiftObject m_CommunityGiftObject;
        public static CommunityGiftObject communityGiftObject {
            get {
                return Load(ref m_CommunityGiftObject, "CommunityGifts");
            }
        }

        private static StaffClassObject m_StaffClassObject;
        /// <summary>
        /// Table properties like this one return the loaded asset's definitions array, not the
        /// asset. When the asset is missing, Load returns null and reading definitions throws a
        /// NullReferenceException instead of returning null.
        /// </summary>
        public static DataModel.StaffClass[] staffClasses {
            get {
                return Load(ref m_StaffClassObject, "StaffClasses").definitions;
            }
        }

        private static TrainingClassObject m_TrainingClassObject;
        public static DataModel.TrainingClass[] trainingClasses {
            get {
                return Load(ref m_TrainingClassObject, "TrainingClasses").definitions;
            }
        }

        private static GrindingEnergyUsageObject m_GrindingEnergyUsageObject;
        public static DataModel.GrindingEnergyUsageDefinition[] grindingEnergyUsage {
            get {
                return Load(ref m_GrindingEnergyUsageObject, "GrindingEnergyUsage").definitions;
            }
        }

        private static GrindingTacticsObject m_GrindingTactics;
        public static GrindingTacticsObject grindingTactics {
            get {
                return Load(ref m_GrindingTactics, "GrindingTactics");
            }
        }

        // The settings screen: the match speed choice and the sections opened as the game is played.
        public static bool isAvailable {
            get {
                // Reading this loads the initial player parameters if they are not cached yet. It
                // is true as soon as that one asset exists, whether or not any other configuration
                // asset does.
                return initialPlayerParameters != null;
            }
        }

        private static MatchSimulationSpeedChoiceObject m_MatchSimulationSpeedChoiceObject;
        public static MatchSimulationSpeedChoiceObject matchSimulationSpeedChoiceObject {
            get {
                return Load(ref m_MatchSimulationSpeedChoiceObject, "MatchSimulationSpeedChoice");
            }
        }

        private static SectionUnlock m_SectionUnlockPlaythrough;
        public static SectionUnlock sectionUnlockPlaythrough {
            get {
                return Load(ref m_SectionUnlockPlaythrough, "SectionUnlockPlaythrough");
            }
        }

        private static DataModel.FacebookLikePopupObject m_FacebookLikePopupObject;
        public static DataModel.FacebookLikePopupObject facebookLikePopupObject {
            get {
                return Load(ref m_FacebookLikePopupObject, "FacebookLikePopupObject");
            }
        }

        private static GDPRPopupsObject m_GDPRPopupsObject;
        public static GDPRPopupsObject GDPRPopupsObject {
            get {
                return Load(ref m_GDPRPopupsObject, "GDPRPopups");
            }
        }

        private static FUOILayoutObject m_FUOILayoutObject;
        public static FUOILayoutObject fuoiLayoutObject {
            get {
                return Load(ref m_FUOILayoutObject, "FUOILayout");
            }
        }

        private static SettingsBlocksObject m_SettingsBlocksObject;
        public static SettingsBlocksObject SettingsBlocksObject {
            get {
                return Load(ref m_SettingsBlocksObject, "SettingsBlocks");
            }
        }

        private static SettingsBlocksMailingListObject m_SettingsBlocksMailingListObject;
        public static SettingsBlocksMailingListObject SettingsBlocksMailingListObject {
            get {
                return Load(ref m_SettingsBlocksMailingListObject, "SettingsBlocksMailingList");
            }
        }

        private static CodeContentObject m_CodeContentObject;
        public static CodeContentObject codeContentObject {
            get {
                return Load(ref m_CodeContentObject, "CodeContent");
            }
        }

        private static CodeConfigurationObject m_CodeConfigurationObject;
        public static CodeConfigurationObject codeConfigurationObject {
            get {
                return Load(ref m_CodeConfigurationObject, "CodeConfiguration");
            }
        }

        private static MatchTacticCardClassObject m_MatchTacticCardClassObject;
        public static DataModel.MatchTacticCardClass[] matchTacticCardClasses {
            get {
                return Load(ref m_MatchTacticCardClassObject, "MatchTacticCardClasses").definitions;
            }
        }

        private static SocialConfigurationObject m_SocialConfigurationObject;
        public static SocialConfigurationObject socialConfigurationObject {
            get {
                return Load(ref m_SocialConfigurationObject, "SocialConfiguration");
            }
        }

        /// <summary>
        /// Unlike the other caches, this one holds an array built by the getter below, not a single
        /// asset, and it is filled without Load.
        /// </summary>
        private static DataModel.TournamentDefinitionObject[] m_TournamentDefinitions;
        /// <summary>
        /// The tournament calendars, one a season: Tournaments\Season1, Season2, ... up to the first
        /// season that has none.
        /// </summary>
        public static DataModel.TournamentDefinitionObject[] tournamentDefinitions {
            get {
                // The null test is the only gate. Once the seasons have been loaded, even an empty
                // array is kept, so they are never looked up again.
                if (m_TournamentDefinitions == null)
                {
                    var seasons = new System.Collections.Generic.List<DataModel.TournamentDefinitionObject>();
                    DataModel.TournamentDefinitionObject season;
                    // Season numbers come from the list's count. With Season1 and Season2 present
                    // and Season3 missing, the loop loads Season1, Season2 and Season3, stops at
                    // the null and keeps two calendars; a Season4 after that gap is never read.
                    while ((season = Resources.Load<DataModel.TournamentDefinitionObject>("Config\\Tournaments\\Season" + (seasons.Count + 1))) != null)
                        seasons.Add(season);
                    // A season's index in this array is its number minus one.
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
            // The skin table is loaded through the same cache on the first lookup; each call then
            // scans its definitions in order.
            foreach (DataModel.TournamentSurfaceSkin skin in Load(ref m_TournamentSurfaceSkins, "TournamentSurfaceSkins").definitions)
            {
                // String equality here is exact and ordinal; when two rows share a surfaceId, the
                // first one wins.
                if (skin.surfaceId == surfaceId)
                    return skin;
            }
            // Also reached when the table has no rows. If the table asset itself is missing, the
            // foreach throws before reaching this line.
            return null;
        }

        private static TopSeedAchievementObject m_Achievements;
        public static DataModel.TopSeedAchievement[] achievements {
            get {
                return Load(ref m_Achievements, "Achievements").definitions;
            }
        }

        private static BankPurchasesObject m_BankPurchasesObject;
        public static DataModel.BankPurchasesDefinition[] bankPurchases {
            get {
                return Load(ref m_BankPurchasesObject, "BankPurchases").definitions;
            }
        }

        private static SpecialOfferLayoutObject m_SpecialOfferLayoutObject;
        public static SpecialOfferLayoutObject specialOfferLayoutObject {
            get {
                return Load(ref m_SpecialOfferLayoutObject, "SpecialOfferLayouts");
            }
        }

        private static AdsUnitConfigurationObject m_AdsUnitConfiguration;
        public static AdsUnitConfigurationObject adsUnitConfiguration {
            get {
                return Load(ref m_AdsUnitConfiguration, "AdsUnitConfiguration");
            }
        }
    }
}
