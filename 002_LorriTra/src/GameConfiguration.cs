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

        private static GDPRPopupsObject m_GDPRPopupsObject;
        public static GDPRPopupsObject GDPRPopupsObject {
            get {
                return Load(ref m_GDPRPopupsObject, "GDPRPopups");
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
