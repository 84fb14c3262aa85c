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

        // The settings screen: the match speed choice and the sections opened as the game is played.
        public static bool isAvailable {
            get {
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
    }
}
