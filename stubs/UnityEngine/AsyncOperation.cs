// Stand-in for the Unity engine (UnityEngine.dll): AsyncOperation, completed by the frame loop. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Completes on the frame after it was made (its work, e.g. a scene build, runs then).</summary>
    public class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_Pending = new List<AsyncOperation>();
        readonly int m_Frame = Time.frameCount;
        readonly Action m_Work;
        bool m_Done;

        internal AsyncOperation(Action work = null)
        {
            m_Work = work;
            s_Pending.Add(this);
        }

        public bool isDone => m_Done;
        public float progress => m_Done ? 1f : 0f;

        /// <summary>While false the operation stays unfinished.</summary>
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            if (m_Done) return;
            s_Pending.Remove(this);
            m_Work?.Invoke();
            m_Done = true;
            completed?.Invoke(this);
        }

        internal static void ResolvePending()
        {
            foreach (var operation in s_Pending.ToArray())
                if (operation.m_Frame < Time.frameCount && operation.allowSceneActivation) operation.Complete();
        }

        internal static void Clear() => s_Pending.Clear();
    }
}
