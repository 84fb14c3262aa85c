// Stand-in for the Unity engine (UnityEngine.dll): yield instructions and the coroutine scheduler. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    /// <summary>Waits for the given time in scaled (game) time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>A wait that lasts while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>A running coroutine; yielding it waits until it ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal double m_ResumeAt;
        internal int m_LastStepFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }
    }

    /// <summary>
    /// Steps coroutines once per frame (after Update). Yields: null or any plain object = next frame; WaitForSeconds;
    /// AsyncOperation (isDone); CustomYieldInstruction (keepWaiting); Coroutine (ended: the waiting one resumes at once);
    /// IEnumerator = run nested.
    /// </summary>
    internal static class Scheduler
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine is null || !owner.IsAlive || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started: " + (routine is null ? "the routine is null" : "the game object is inactive or destroyed"));
                return null;
            }
            var coroutine = new Coroutine(owner, routine);
            s_Running.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void Stop(Coroutine coroutine)
        {
            if (coroutine is null) return;
            coroutine.m_Done = true;
            coroutine.m_Stack.Clear();
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var c in s_Running)
                if (ReferenceEquals(c.m_Owner, owner)) Stop(c);
        }

        internal static void Clear() => s_Running.Clear();

        internal static void Tick()
        {
            foreach (var c in s_Running.ToArray())
                if (!c.m_Done && c.m_LastStepFrame < Time.frameCount && Ready(c)) Step(c);
            s_Running.RemoveAll(c => c.m_Done);
        }

        static bool Ready(Coroutine c)
        {
            switch (c.m_Wait)
            {
                case WaitForSeconds _: return Time.s_Time >= c.m_ResumeAt - 1e-6;
                case AsyncOperation operation: return operation.isDone;
                case CustomYieldInstruction instruction: return !instruction.keepWaiting;
                case Coroutine nested: return nested.m_Done;
                default: return true;
            }
        }

        static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    Stop(c);
                    return;
                }
                if (c.m_Done) return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count > 0) continue;
                    Stop(c);
                    foreach (var waiting in s_Running.ToArray())
                        if (!waiting.m_Done && waiting.m_Wait == c) Step(waiting);
                    return;
                }
                object current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                c.m_Wait = current;
                c.m_LastStepFrame = Time.frameCount;
                if (current is WaitForSeconds wait) c.m_ResumeAt = Time.s_Time + wait.m_Seconds;
                return;
            }
        }
    }
}
