using System;
using System.IO;
using UnityEngine;

namespace LorriTra.Host
{
    /// <summary>
    /// The boot scene, built in code from the project's own components as Unity would load it.
    /// </summary>
    public static class BootScene
    {
        public static string ResourcesRoot {
            get {
                return Path.Combine(AppContext.BaseDirectory, "Resources");
            }
        }

        /// <summary>Sets the engine stand-in up as a device would be.</summary>
        public static void SetUp(string persistentDataPath)
        {
            EngineHost.Reset(persistentDataPath, ResourcesRoot);
        }

        public static GameObject Build()
        {
            GameObject root = null;
            EngineHost.Build(() =>
            {
                root = new GameObject("Boot");
                root.AddComponent<PersistentData>();
                root.AddComponent<BootGame>();
            });
            return root;
        }

        /// <summary>Runs frames until boot is done; false when it never ends.</summary>
        public static bool RunBoot()
        {
            EngineHost.RunUntil(() => BootGame.isDone);
            return BootGame.isDone;
        }
    }
}
