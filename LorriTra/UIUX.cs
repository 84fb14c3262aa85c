/*
 * Static access point to one time-formatting and bundle-loading service. A component registers its
 * implementation, and callers go through these static methods, which first check that an instance
 * is registered. The latest Register call wins.
 */
using LorriTra._UIUX;
using LorriTra.DataModel.UIConfiguration;
using System;
using UnityEngine;

namespace LorriTra
{
    public class UIUX
    {
        private static IUIUX m_Instance;
        public static IUIUX instance {
            get {
                return m_Instance;
            }
            private set {
                m_Instance = value;
            }
        }
        public static bool isAvailable {
            get {
                return instance != null;
            }
        }

        public static string TimeSpanToSmartString(TimeSpan timeSpan, TimeDisplayConfiguration.Context context, bool discardZeroValuesInTimeString = false)
        {
            if(instance != null)
            {
                return instance.TimeSpanToSmartString(timeSpan, context, discardZeroValuesInTimeString);
            }
            else
            {
                // Returns null here, while the registered implementation returns an empty string
                // when it cannot format.
                Debug.LogWarning("Access to unavailable service: UIUX");
                return null;
            }
        }

        /// <summary>
        /// Does nothing, without a warning, when no service is registered.
        /// </summary>
        public static void LoadBundle(AssetBundle bundle)
        {
            if(instance != null)
            {
                instance.LoadBundle( bundle );
            }
        }

        internal static void Register(IUIUX value)
        {
            instance = value;
        }

        /// <summary>
        /// Clears the instance whatever value is passed, so unregistering any instance drops the
        /// current one.
        /// </summary>
        internal static void Unregister(IUIUX value)
        {
            instance = null;
        }
    }
}
