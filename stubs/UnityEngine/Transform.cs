// Stand-in for the Unity engine (UnityEngine.dll): Transform hierarchy and local values. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Hierarchy node. World position is the sum of local positions (rotation and scale are not applied).</summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        public Transform parent { get => m_Parent; set => SetParent(value); }
        public Transform root => m_Parent is null ? this : m_Parent.root;
        public int childCount => m_Children.Count;

        public Transform GetChild(int index) => m_Children[index];

        public IEnumerator GetEnumerator() => m_Children.ToList().GetEnumerator();

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (!parent) parent = null;
            if (ReferenceEquals(parent, m_Parent)) return;
            for (var t = parent; t is object; t = t.m_Parent)
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: cannot parent a transform under itself or its own child");
                    return;
                }
            Vector3 world = position;
            m_Parent?.m_Children.Remove(this);
            m_Parent = parent;
            parent?.m_Children.Add(this);
            // Only the world position is kept here. Unity's worldPositionStays also recomputes the
            // local rotation and scale so that they stay the same in world space.
            if (worldPositionStays) position = world;
            Engine.Refresh(Subtree());
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        /// <summary>
        /// A root transform reports index 0 in this stub, unlike Unity, which gives its index among
        /// the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() => m_Parent is null ? 0 : m_Parent.m_Children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            // A root transform keeps its place in this stub, unlike Unity, which reorders it among
            // the scene's root objects.
            if (m_Parent is null) return;
            var siblings = m_Parent.m_Children;
            siblings.Remove(this);
            siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
        }

        /// <summary>Finds a descendant by name or by a path such as "a/b".</summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (var part in name.Split('/'))
                if ((t = t.m_Children.FirstOrDefault(c => c.name == part)) is null) return null;
            return t;
        }

        public Vector3 localPosition { get => GetLocalPosition(); set => SetLocalPosition(value); }

        public Vector3 position
        {
            get => m_Parent is null ? localPosition : m_Parent.position + localPosition;
            set => localPosition = m_Parent is null ? value : value - m_Parent.position;
        }

        /// <summary>An all-zero quaternion (C#'s default) is stored as identity.</summary>
        public Quaternion localRotation
        {
            get => m_LocalRotation;
            set => m_LocalRotation = value.x == 0 && value.y == 0 && value.z == 0 && value.w == 0 ? Quaternion.identity : value;
        }

        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            localRotation = m_LocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        internal virtual Vector3 GetLocalPosition() => m_LocalPosition;
        internal virtual void SetLocalPosition(Vector3 value) => m_LocalPosition = value;

        internal virtual void CopyFrom(Transform other)
        {
            m_LocalPosition = other.m_LocalPosition;
            m_LocalRotation = other.m_LocalRotation;
            m_LocalScale = other.m_LocalScale;
        }

        /// <summary>This object and its descendants, depth first (pruned at inactive objects when activeOnly).</summary>
        internal IEnumerable<GameObject> Subtree(bool activeOnly = false)
        {
            if (activeOnly && !m_GameObject.activeInHierarchy) yield break;
            yield return m_GameObject;
            foreach (var child in m_Children.ToArray())
                foreach (var g in child.Subtree(activeOnly)) yield return g;
        }
    }
}
