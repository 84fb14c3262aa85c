/*
 * Static access point to a registered IDevTools service: GetSetting forwards to it, or logs a
 * warning and returns the default value when nothing is registered. Unregister clears the instance
 * whatever value is passed.
 */
using UnityEngine;
using LorriTra._DevTools;

namespace LorriTra
{
    public class DevTools
    {
        public static IDevTools instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        public static TSetting GetSetting<TSetting>()
        {
            if (instance != null)
            {
                return instance.GetSetting<TSetting>();
            }

            Debug.LogWarning("Access to unavailable service: DevTools");
            return default(TSetting);
        }

        internal static void Register(IDevTools value)
        {
            instance = value;
        }

        internal static void Unregister(IDevTools value)
        {
            instance = null;
        }
    }
}
