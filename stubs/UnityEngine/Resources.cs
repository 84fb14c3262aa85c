// Stand-in for the Unity engine (UnityEngine.dll): Resources, reading JSON assets under EngineHost.resourcesRoot. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Load("A\\B") reads &lt;resourcesRoot&gt;/A/B.json (a path ending in .json or .asset may also name the file itself)
    /// through JsonAssets. Repeated loads of a path give the same instance; a missing file or another type gives null.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            string relative = path.Replace('\\', '/');
            if (!s_Cache.TryGetValue(relative, out var asset) || !asset)
            {
                string file = FindFile(relative);
                asset = file is null ? null : JsonAssets.LoadFile(file, systemTypeInstance);
                if (asset) s_Cache[relative] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        static string FindFile(string relative)
        {
            string file = Path.Combine(EngineHost.resourcesRoot, relative);
            if (File.Exists(file + ".json")) return file + ".json";
            bool named = relative.EndsWith(".json", StringComparison.OrdinalIgnoreCase) || relative.EndsWith(".asset", StringComparison.OrdinalIgnoreCase);
            return named && File.Exists(file) ? file : null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var operation = new AsyncOperation();
            operation.Complete();
            return operation;
        }

        internal static void ClearCache() => s_Cache.Clear();
    }
}
