// Stand-in for the Unity engine (UnityEngine.dll): Animator, AudioSource, CanvasGroup and Canvas, keeping their values. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A parameter store by name; triggers stay set until reset. The last Play state is kept.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        [NonSerialized] readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        [NonSerialized] readonly Dictionary<string, int> m_Integers = new Dictionary<string, int>();
        [NonSerialized] readonly HashSet<string> m_Triggers = new HashSet<string>();

        public bool isInitialized => isActiveAndEnabled;

        /// <summary>The state given to the last Play call (null if none).</summary>
        public string lastPlayedState { get; private set; }

        public void SetTrigger(string name) => m_Triggers.Add(name);
        public void ResetTrigger(string name) => m_Triggers.Remove(name);
        public bool IsTriggerSet(string name) => m_Triggers.Contains(name);
        public void SetBool(string name, bool value) => m_Bools[name] = value;
        public bool GetBool(string name) => m_Bools.TryGetValue(name, out var v) && v;
        public void SetFloat(string name, float value) => m_Floats[name] = value;
        public float GetFloat(string name) => m_Floats.TryGetValue(name, out var v) ? v : 0f;
        public void SetInteger(string name, int value) => m_Integers[name] = value;
        public int GetInteger(string name) => m_Integers.TryGetValue(name, out var v) ? v : 0;
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => lastPlayedState = stateName;
    }

    public class AudioSource : Behaviour
    {
        bool m_Paused;

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; m_Paused = false; }
        public void Stop() { isPlaying = false; m_Paused = false; }

        public void Pause()
        {
            m_Paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= m_Paused;
            m_Paused = false;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class Canvas : Behaviour
    {
        /// <summary>There is no layout engine: nothing to update.</summary>
        public static void ForceUpdateCanvases() { }
    }
}
