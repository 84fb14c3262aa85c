// Stand-in for the Unity engine (UnityEngine.dll): the base Object with Unity's null semantics. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Base of every engine object. A destroyed object (or a component never attached) compares equal to null.</summary>
    public class Object
    {
        static int s_NextId;
        internal string m_Name = "";
        internal int m_InstanceID = ++s_NextId;
        internal bool m_Destroyed;

        public string name
        {
            get { return this is Component c && c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
            set
            {
                if (this is Component c && c.m_GameObject != null) c.m_GameObject.m_Name = value ?? "";
                else m_Name = value ?? "";
            }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => m_InstanceID;

        /// <summary>False once destroyed; components also need a GameObject.</summary>
        internal virtual bool IsAlive => !m_Destroyed;

        static bool IsNull(Object o) => o is null || !o.IsAlive;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is null ? !IsAlive : other is Object o && this == o;

        public override int GetHashCode() => m_InstanceID;

        public override string ToString() => IsAlive ? name + " (" + GetType().FullName + ")" : "null";

        internal Object ShallowClone()
        {
            var copy = (Object)MemberwiseClone();
            copy.m_InstanceID = ++s_NextId;
            copy.m_Destroyed = false;
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent);

        public static Object Instantiate(Object original) => Cloner.Clone(original, null);

        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent);

        /// <summary>Destroys at the end of the current (or next) frame.</summary>
        public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj);

        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

        /// <summary>
        /// This does nothing in this stub, unlike Unity, which keeps the root object alive when a
        /// scene is loaded in Single mode.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static Object FindObjectOfType(Type type) => Find(type).FirstOrDefault();

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static T[] FindObjectsOfType<T>() where T : Object => Find(typeof(T)).Cast<T>().ToArray();

        /// <summary>Live objects of active GameObjects (the GameObjects themselves and their components).</summary>
        static IEnumerable<Object> Find(Type type)
        {
            foreach (var go in Engine.gameObjects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.m_Components)
                    if (type.IsInstanceOfType(c)) yield return c;
            }
        }
    }
}
