// Stand-in for the Unity engine (UnityEngine.dll): ScriptableObject and blank Sprite, AudioClip and Material assets. Not Unity's code.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }

    /// <summary>A blank placeholder identified by its name.</summary>
    public sealed class Sprite : Object { }

    /// <summary>A blank placeholder identified by its name.</summary>
    public sealed class AudioClip : Object { }

    /// <summary>A blank placeholder identified by its name.</summary>
    public class Material : Object { }
}
