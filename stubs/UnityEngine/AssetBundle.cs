// Stand-in for the Unity engine (UnityEngine.dll): AssetBundle as a folder of JSON assets (or one JSON file of them), and its async requests. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A bundle is a folder; asset "X" is the file X.json or X (exact name first, then ignoring case). A bundle may
    /// also be one file (as Unity's are): a JSON object whose key "X" holds asset X. LoadAsset(name) without a type
    /// needs "$type" in the JSON. Loaded assets are kept per name until Unload.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly string m_Folder;
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(string folder)
        {
            m_Folder = folder;
            m_Name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (Directory.Exists(path) || File.Exists(path)) return new AssetBundle(path);
            Debug.LogError("Unable to open the asset bundle folder " + path);
            return null;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest(LoadFromFile(path));

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));

        public Object LoadAsset(string name, Type type)
        {
            if (!m_Loaded.TryGetValue(name, out var asset) || !asset)
            {
                asset = File.Exists(m_Folder) ? LoadFromBundleFile(name, type) : LoadFromFolder(name, type);
                if (asset) m_Loaded[name] = asset;
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object => new AssetBundleRequest(LoadAsset(name, typeof(T)));

        /// <summary>The bundle becomes null; with true its loaded assets too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var asset in m_Loaded.Values) asset.m_Destroyed = true;
            m_Loaded.Clear();
            m_Destroyed = true;
        }

        Object LoadFromFolder(string name, Type type)
        {
            string file = FindFile(name);
            return file is null ? null : JsonAssets.LoadFile(file, type);
        }

        Object LoadFromBundleFile(string name, Type type)
        {
            using (var document = System.Text.Json.JsonDocument.Parse(File.ReadAllText(m_Folder)))
            {
                var entry = document.RootElement.EnumerateObject().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (entry.Value.ValueKind != System.Text.Json.JsonValueKind.Object) return null;
                var asset = (Object)JsonAssets.FromJson(entry.Value.GetRawText(), type);
                if (asset != null && asset.m_Name == "") asset.m_Name = entry.Name;
                return asset;
            }
        }

        string FindFile(string name)
        {
            foreach (var candidate in new[] { name + ".json", name })
                if (File.Exists(Path.Combine(m_Folder, candidate))) return Path.Combine(m_Folder, candidate);
            return Directory.EnumerateFiles(m_Folder).FirstOrDefault(f =>
                string.Equals(Path.GetFileName(f), name + ".json", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>assetBundle is null when the folder does not exist.</summary>
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle bundle) { assetBundle = bundle; }
        public AssetBundle assetBundle { get; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
    }
}
