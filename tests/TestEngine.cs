/*
 * Gives each test a new engine state and reaches into components the way a scene and the Inspector
 * would. Reset points the engine host at a new temporary data folder and the shipped Resources,
 * resets each SDK class, drops the current game state and empties the sprite dictionary statics.
 * Build holds a new object inactive while setup fills its fields, so Awake sees them. Set and Get
 * read and write serialized fields, including private ones declared on base classes. Test
 * parallelization is turned off for the assembly because all of this state is static and shared
 * between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorriTra.Tests
{
    /// <summary>
    /// Sets the engine stand-in up afresh for a test: an empty data folder and the shipped Resources.
    /// </summary>
    public static class TestEngine
    {
        public static string ResourcesRoot {
            get {
                return Path.Combine(AppContext.BaseDirectory, "Resources");
            }
        }

        public static string Reset()
        {
            // Each call gets a new GUID folder, so no test reads a savegame left by another; the
            // "N" format writes the 32 hex digits without hyphens.
            string dataPath = Path.Combine(Path.GetTempPath(), "lorritra-tests", Guid.NewGuid().ToString("N"));
            EngineHost.Reset(dataPath, ResourcesRoot);
            Facebook.Unity.FB.Reset();
            UnityEngine.Purchasing.StandInStore.Reset();
            AdinCubeStandIn.Reset();
            GooglePlayGames.PlayGames.Reset();
            LocalNotification.Reset();
            Helpshift.HelpshiftSdk.Reset();
            Game.currentGameState = null;
            // A new run of the app: no sprite dictionary loaded yet.
            const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            // Both fields are private statics, so reflection is the only way to reach them.
            // Nulling m_Instance and clearing s_Dictionaries leaves no manager and no sprites
            // loaded, as at the start of a new run.
            typeof(LoadableAssetDictionnaryManager).GetField("m_Instance", Static).SetValue(null, null);
            ((System.Collections.IList)typeof(Sprites).GetField("s_Dictionaries", Static).GetValue(null)).Clear();
            return dataPath;
        }

        /// <summary>
        /// Builds a component as a prefab would hold it: its fields are set before Awake runs.
        /// </summary>
        public static T Build<T>(Action<T> setup = null, Transform parent = null, string name = null) where T : Component
        {
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            // Awake does not run on an inactive object, so it is deferred until SetActive(true)
            // below, after setup has assigned the fields that Awake reads.
            gameObject.SetActive(false);
            if (parent != null)
                gameObject.transform.SetParent(parent, false);
            T component = gameObject.AddComponent<T>();
            setup?.Invoke(component);
            gameObject.SetActive(true);
            return component;
        }

        /// <summary>Sets a serialized field, as the Inspector would.</summary>
        public static void Set(object target, string field, object value)
        {
            // GetField on a derived type does not return private fields declared on its base
            // classes, so the loop walks BaseType up the hierarchy; the most derived match is the
            // one set.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
            throw new ArgumentException(target.GetType().Name + " has no field " + field);
        }

        /// <summary>
        /// Same lookup as Set, but it reads the field. A missing field throws instead of returning
        /// null, so a null result always means that the field holds null.
        /// </summary>
        public static object Get(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (info != null)
                    return info.GetValue(target);
            }
            throw new ArgumentException(target.GetType().Name + " has no field " + field);
        }
    }
}
