// Stand-in for the Unity engine (UnityEngine.dll): GameObject, its components and active state. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, Type.EmptyTypes) { }

        /// <summary>Listing typeof(RectTransform) gives the object a RectTransform as its transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            m_Name = name ?? "";
            Engine.gameObjects.Add(this);
            Attach(components.Any(typeof(RectTransform).IsAssignableFrom) ? new RectTransform() : new Transform());
            foreach (var type in components)
                if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => m_ActiveSelf;

        public bool activeInHierarchy =>
            IsAlive && m_ActiveSelf && (m_Transform.m_Parent is null || m_Transform.m_Parent.m_GameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || !IsAlive) return;
            m_ActiveSelf = value;
            Engine.Refresh(m_Transform.Subtree());
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is Transform t) m_Transform = t;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component (and the ones its RequireComponent attributes name); Awake/OnEnable run now if active.</summary>
        public Component AddComponent(Type componentType)
        {
            if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || typeof(Transform).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: cannot add a component of type " + componentType);
                return null;
            }
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.m_Type0) == null)
                {
                    if (require.m_Type0 == typeof(RectTransform)) UpgradeTransform();
                    else AddComponent(require.m_Type0);
                }
            var component = (Component)Activator.CreateInstance(componentType, true);
            Attach(component);
            if (component is MonoBehaviour behaviour) Engine.Refresh(behaviour);
            return component;
        }

        /// <summary>Swaps a plain Transform for a RectTransform in place, as Unity does when a UI component is added.</summary>
        void UpgradeTransform()
        {
            Transform old = m_Transform;
            var rect = new RectTransform { m_GameObject = this, m_Parent = old.m_Parent };
            rect.CopyFrom(old);
            m_Components[m_Components.IndexOf(old)] = rect;
            m_Transform = rect;
            if (old.m_Parent is object) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rect;
            rect.m_Children.AddRange(old.m_Children);
            foreach (var child in rect.m_Children) child.m_Parent = rect;
            old.m_Destroyed = true;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => m_Components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponents<T>() => m_Components.OfType<T>().ToArray();

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(m_Components.OfType<T>());
        }

        public void GetComponents(Type type, List<Component> results)
        {
            results.Clear();
            results.AddRange(m_Components.Where(type.IsInstanceOfType));
        }

        /// <summary>Depth first, self first; only active objects unless includeInactive.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false) => InChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => InChildren<T>(includeInactive).ToArray();

        IEnumerable<T> InChildren<T>(bool includeInactive) =>
            m_Transform.Subtree(!includeInactive).SelectMany(g => g.m_Components.OfType<T>());

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t is object; t = t.m_Parent)
                if (t.m_GameObject.activeInHierarchy)
                    foreach (var c in t.m_GameObject.m_Components.OfType<T>()) return c;
            return default(T);
        }

        /// <summary>
        /// The name is compared whole, so a name containing '/' only finds an object named exactly
        /// that; Unity's Find reads such a name as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.gameObjects.FirstOrDefault(g => g.activeInHierarchy && g.m_Name == name);

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.gameObjects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }
}
