// Stand-in for the Unity engine (UnityEngine.dll): object registry, message delivery, destruction and the frame loop. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine core. Messages are methods found by name on the script class or its bases (any access);
    /// scripts run in LorriTra.ScriptOrderAttribute order (lower first, default 0), then creation order.
    /// </summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<Type, int> s_Orders = new Dictionary<Type, int>();
        static int s_Suspended;

        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = FindMessage(behaviour.GetType(), message, args.Length);
            if (method is null) return;
            // A message that returns IEnumerator (e.g. Start) runs as a coroutine, as in Unity.
            try { if (method.Invoke(behaviour, args.Length == 0 ? null : args) is System.Collections.IEnumerator routine) behaviour.StartCoroutine(routine); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            if (s_Messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; found is null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(Declared).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            return s_Messages[(type, name)] = found;
        }

        static int Order(Type type)
        {
            if (s_Orders.TryGetValue(type, out int order)) return order;
            object attribute = type.GetCustomAttributes(true).FirstOrDefault(a => a.GetType().FullName == "LorriTra.ScriptOrderAttribute");
            order = attribute is null ? 0 : (int)attribute.GetType().GetProperty("scriptOrder").GetValue(attribute);
            return s_Orders[type] = order;
        }

        /// <summary>
        /// Scripts of equal order run by instance ID here, while Unity guarantees no order among
        /// such scripts.
        /// </summary>
        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects) =>
            objects.SelectMany(g => g.m_Components).OfType<MonoBehaviour>()
                   .OrderBy(b => Order(b.GetType())).ThenBy(b => b.m_InstanceID).ToList();

        /// <summary>Brings scripts in line with their active/enabled state: Awake once active, then OnEnable/OnDisable.</summary>
        internal static void Refresh(IEnumerable<GameObject> objects)
        {
            if (s_Suspended == 0)
                foreach (var b in Behaviours(objects)) Refresh(b);
        }

        internal static void Refresh(MonoBehaviour b)
        {
            if (s_Suspended > 0 || !b.IsAlive) return;
            if (!b.m_Awoken && b.m_GameObject.activeInHierarchy)
            {
                b.m_Awoken = true;
                Send(b, "Awake");
            }
            bool active = b.IsAlive && b.m_GameObject.activeInHierarchy;
            bool enable = b.m_Awoken && active && b.m_Enabled;
            if (enable != b.m_EnableSent)
            {
                b.m_EnableSent = enable;
                Send(b, enable ? "OnEnable" : "OnDisable");
            }
            if (!active) Scheduler.StopAll(b);
        }

        /// <summary>While suspended (scene building, cloning) no messages are sent; the last Resume delivers them.</summary>
        internal static void Suspend() => s_Suspended++;

        internal static void Resume()
        {
            if (--s_Suspended == 0) Sweep();
        }

        static List<MonoBehaviour> Sweep()
        {
            var all = Behaviours(gameObjects.ToArray());
            foreach (var b in all) Refresh(b);
            return all;
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (obj) s_PendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            switch (obj)
            {
                case GameObject go:
                    var objects = go.m_Transform.Subtree().ToList();
                    var behaviours = Behaviours(objects);
                    foreach (var b in behaviours) Disable(b);
                    foreach (var b in behaviours) if (b.m_Awoken) Send(b, "OnDestroy");
                    go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
                    go.m_Transform.m_Parent = null;
                    foreach (var g in objects) Kill(g);
                    gameObjects.RemoveAll(g => g.m_Destroyed);
                    break;
                case Transform _:
                    Debug.LogError("Destroying a Transform is not allowed; destroy its GameObject instead.");
                    break;
                case Component component:
                    if (component is MonoBehaviour behaviour)
                    {
                        Disable(behaviour);
                        if (behaviour.m_Awoken) Send(behaviour, "OnDestroy");
                        Scheduler.StopAll(behaviour);
                    }
                    component.m_GameObject.m_Components.Remove(component);
                    component.m_Destroyed = true;
                    break;
                default:
                    obj.m_Destroyed = true;
                    break;
            }
        }

        static void Disable(MonoBehaviour b)
        {
            if (!b.m_EnableSent) return;
            b.m_EnableSent = false;
            Send(b, "OnDisable");
        }

        static void Kill(GameObject go)
        {
            foreach (var c in go.m_Components)
            {
                c.m_Destroyed = true;
                if (c is MonoBehaviour b) Scheduler.StopAll(b);
            }
            go.m_Destroyed = true;
        }

        /// <summary>One frame: pending Awake/OnEnable, Start, Update, async operations, coroutines, LateUpdate, deferred destroys.</summary>
        internal static void RunFrame(float deltaTime)
        {
            // Only Start, Update and LateUpdate are sent in a frame; unlike Unity, no FixedUpdate
            // step runs.
            Time.Advance(deltaTime);
            var all = Sweep();
            foreach (var b in all)
                if (!b.m_Started && b.isActiveAndEnabled)
                {
                    b.m_Started = true;
                    Send(b, "Start");
                }
            foreach (var b in all)
                if (b.m_Started && b.isActiveAndEnabled) Send(b, "Update");
            AsyncOperation.ResolvePending();
            Scheduler.Tick();
            foreach (var b in all)
                if (b.m_Started && b.isActiveAndEnabled) Send(b, "LateUpdate");
            while (s_PendingDestroy.Count > 0)
            {
                var batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (var obj in batch) DestroyNow(obj);
            }
        }

        internal static void Broadcast(string message, params object[] args)
        {
            foreach (var b in Behaviours(gameObjects.ToArray()))
                if (b.isActiveAndEnabled) Send(b, message, args);
        }

        /// <summary>Forgets every object without sending messages.</summary>
        internal static void Reset()
        {
            foreach (var go in gameObjects) Kill(go);
            gameObjects.Clear();
            s_PendingDestroy.Clear();
            s_Suspended = 0;
        }
    }
}
