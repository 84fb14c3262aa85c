using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace LorriTra
{
    /// <summary>
    /// A game-wide event bus: listeners register for an event id, and a push calls every listener
    /// of that id, in the order they were added, with the pushed argument.
    /// </summary>
    public static class GlobalEvents
    {
        private static readonly Dictionary<string, List<Delegate>> s_Listeners = new Dictionary<string, List<Delegate>>();

        public static void AddListener<T>(string id, UnityAction<T> callback)
        {
            List<Delegate> listeners;
            if (!s_Listeners.TryGetValue(id, out listeners))
            {
                listeners = new List<Delegate>();
                s_Listeners.Add(id, listeners);
            }
            listeners.Add(callback);
        }

        /// <summary>
        /// Removes one registration of the callback (a delegate to the same method and target).
        /// </summary>
        public static void RemoveListener<T>(string id, UnityAction<T> callback)
        {
            List<Delegate> listeners;
            if (s_Listeners.TryGetValue(id, out listeners))
            {
                listeners.Remove(callback);
            }
        }

        /// <summary>
        /// Calls the listeners of id that take a T; the list is copied first, so a listener may
        /// add or remove listeners.
        /// </summary>
        public static void PushEvent<T>(string id, T arg)
        {
            List<Delegate> listeners;
            if (!s_Listeners.TryGetValue(id, out listeners))
            {
                return;
            }
            foreach (Delegate listener in listeners.ToArray())
            {
                UnityAction<T> callback = listener as UnityAction<T>;
                if (callback != null)
                {
                    callback(arg);
                }
            }
        }
    }
}
