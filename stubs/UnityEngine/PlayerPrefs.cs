// Stand-in for the Unity engine (UnityEngine.dll): PlayerPrefs, kept in memory and written through to a JSON file. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Values live in &lt;persistentDataPath&gt;/PlayerPrefs.json as {"key": {"int": 1}, "other": {"string": "x"}, ...};
    /// the file is read when first used for a path and rewritten on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        static string s_LoadedFrom;

        static string PrefsFile => string.IsNullOrEmpty(EngineHost.persistentDataPath) ? null : Path.Combine(EngineHost.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                // When EngineHost.persistentDataPath changes, this stub reloads from the new file.
                // Any values that were kept in memory while no path was set are dropped.
                if (s_LoadedFrom != PrefsFile) Load();
                return s_Values;
            }
        }

        internal static void Load()
        {
            s_Values.Clear();
            s_LoadedFrom = PrefsFile;
            if (s_LoadedFrom is null || !File.Exists(s_LoadedFrom)) return;
            try
            {
                using (var document = JsonDocument.Parse(File.ReadAllText(s_LoadedFrom)))
                    foreach (var entry in document.RootElement.EnumerateObject())
                    {
                        var typed = entry.Value.EnumerateObject().First();
                        s_Values[entry.Name] = typed.Name == "int" ? typed.Value.GetInt32()
                                             : typed.Name == "float" ? typed.Value.GetSingle()
                                             : (object)typed.Value.GetString();
                    }
            }
            catch (Exception e)
            {
                Debug.LogError("PlayerPrefs: cannot read " + s_LoadedFrom + ": " + e.Message);
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            string file = PrefsFile;
            // With no persistentDataPath, this stub writes nothing and keeps values only in
            // memory, unlike Unity, which always keeps them in the platform's own store.
            if (file is null) return;
            var values = Values;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var stream = File.Create(file))
            using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
            {
                writer.WriteStartObject();
                foreach (var entry in values)
                {
                    writer.WriteStartObject(entry.Key);
                    if (entry.Value is int i) writer.WriteNumber("int", i);
                    else if (entry.Value is float f) writer.WriteNumber("float", f);
                    else writer.WriteString("string", (string)entry.Value);
                    writer.WriteEndObject();
                }
                writer.WriteEndObject();
            }
        }
    }
}
