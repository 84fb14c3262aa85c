// Stand-in for the Unity engine (UnityEngine.dll): SceneManager running scene builders the host registered. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    /// <summary>Loading a scene runs its EngineHost.RegisterScene builder when the operation completes (next frame). Both modes add.</summary>
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (s_Builders.TryGetValue(sceneName, out var builder)) return new AsyncOperation(() => EngineHost.Build(builder));
            Debug.LogError("Scene '" + sceneName + "' cannot be loaded: no builder is registered with EngineHost.RegisterScene.");
            return null;
        }
    }
}
