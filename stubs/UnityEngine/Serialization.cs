// Stand-in for the Unity engine (UnityEngine.dll): serialization markers. Not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Marks a private field as serialized; a marker only.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>Callbacks around serialization; the loaders of this stand-in call OnAfterDeserialize.</summary>
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}
