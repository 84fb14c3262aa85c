using System;
using System.Collections.Generic;
using LorriTra._Scheduler;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Defers refreshes to the frame loop. Schedule queues one PerformUpdate per target, however
    /// often it is called before the next frame; ScheduleAfter queues it once the delay (scaled
    /// time) has passed. A hidden runner created on first use performs them in its Update.
    /// Destroyed targets are skipped.
    /// </summary>
    public static class Scheduler
    {
        private static List<IUpdatable> s_Queued = new List<IUpdatable>();
        private static List<IUpdatable> s_Running = new List<IUpdatable>();
        private static readonly Dictionary<IUpdatable, float> s_Delayed = new Dictionary<IUpdatable, float>();
        private static Runner s_Runner;

        public static void Schedule(IUpdatable target)
        {
            if (target == null)
            {
                return;
            }
            if (!s_Queued.Contains(target))
            {
                s_Queued.Add(target);
            }
            EnsureRunner();
        }

        /// <summary>
        /// One delayed refresh per target: a later call keeps the earlier due time.
        /// </summary>
        public static void ScheduleAfter(IUpdatable target, float seconds)
        {
            if (target == null)
            {
                return;
            }
            float due = Time.time + seconds;
            float pending;
            if (!s_Delayed.TryGetValue(target, out pending) || due < pending)
            {
                s_Delayed[target] = due;
            }
            EnsureRunner();
        }

        private static void EnsureRunner()
        {
            if (s_Runner == null)
            {
                var gameObject = new GameObject("Scheduler");
                gameObject.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(gameObject);
                s_Runner = gameObject.AddComponent<Runner>();
            }
        }

        private static void Run()
        {
            if (s_Delayed.Count > 0)
            {
                float now = Time.time;
                var due = new List<IUpdatable>();
                foreach (var pair in s_Delayed)
                {
                    if (pair.Value <= now)
                    {
                        due.Add(pair.Key);
                    }
                }
                foreach (var target in due)
                {
                    s_Delayed.Remove(target);
                    if (!s_Queued.Contains(target))
                    {
                        s_Queued.Add(target);
                    }
                }
            }

            // Targets scheduled while these run wait for the next frame.
            var running = s_Queued;
            s_Queued = s_Running;
            s_Running = running;
            foreach (var target in running)
            {
                var unityObject = target as UnityEngine.Object;
                if (!ReferenceEquals(unityObject, null) && unityObject == null)
                {
                    continue;
                }
                try
                {
                    target.PerformUpdate();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            running.Clear();
        }

        [ScriptOrder(10000)]
        private class Runner : MonoBehaviour
        {
            private void Update()
            {
                Run();
            }
        }
    }
}
