using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Properties of the installed application.
    /// </summary>
    public static class AppProperties
    {
        /// <summary>
        /// The application's version, as the store build sets it.
        /// </summary>
        public class Version
        {
            public string fullVersion
            {
                get
                {
                    return Application.version;
                }
            }
        }

        private static readonly Version m_Version = new Version();

        public static Version version
        {
            get
            {
                return m_Version;
            }
        }
    }
}
