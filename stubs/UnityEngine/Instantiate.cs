// Stand-in for the Unity engine (UnityEngine.dll): Object.Instantiate's deep copy of a GameObject subtree. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Clones a GameObject subtree: new GameObjects and components; the serialized fields of a component (declared below
    /// the engine base classes: public or [SerializeField], not readonly or [NonSerialized]) are copied. References to objects of the subtree, also inside
    /// arrays and lists of objects, point to the clones; UnityEvents become new events without listeners;
    /// other references are shared.
    /// </summary>
    internal static class Cloner
    {
        static readonly HashSet<Type> s_EngineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        internal static Object Clone(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.m_GameObject;
            if (source is null)
            {
                Object copy = original.ShallowClone();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            Engine.Suspend();
            try
            {
                GameObject root = CopyTree(source, map);
                root.m_Name = source.m_Name + "(Clone)";
                foreach (var pair in map)
                    if (pair.Key is Component component && !(component is Transform))
                        CopyFields(component, (Component)pair.Value, map);
                if (parent) root.m_Transform.SetParent(parent, false);
            }
            finally { Engine.Resume(); }
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.m_Name, source.m_Transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes)
            {
                tag = source.tag, layer = source.layer, hideFlags = source.hideFlags, m_ActiveSelf = source.m_ActiveSelf,
            };
            map[source] = copy;
            map[source.m_Transform] = copy.m_Transform;
            copy.m_Transform.CopyFrom(source.m_Transform);
            foreach (var component in source.m_Components)
                if (!(component is Transform))
                {
                    var clone = (Component)Activator.CreateInstance(component.GetType(), true);
                    copy.Attach(clone);
                    map[component] = clone;
                }
            foreach (var child in source.m_Transform.m_Children)
            {
                Transform childCopy = CopyTree(child.m_GameObject, map).m_Transform;
                childCopy.m_Parent = copy.m_Transform;
                copy.m_Transform.m_Children.Add(childCopy);
            }
            return copy;
        }

        static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            if (source is Behaviour behaviour) ((Behaviour)target).m_Enabled = behaviour.m_Enabled;
            const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = source.GetType(); !s_EngineBases.Contains(type); type = type.BaseType)
                foreach (var field in type.GetFields(Declared))
                    if (IsSerialized(field)) field.SetValue(target, Remap(field.GetValue(source), map));
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value is null) return null;
            if (map.TryGetValue(value, out var mapped)) return mapped;
            if (value is UnityEventBase unityEvent) return unityEvent.CloneWithoutListeners();
            Type type = value.GetType();
            if (value is Array array && array.Rank == 1 && HoldsObjects(type.GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && HoldsObjects(type.GetGenericArguments()[0]))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        /// <summary>
        /// Unity's rule: public or [SerializeField] fields, neither readonly nor [NonSerialized]. The others keep the
        /// values the clone's own constructor gave them (a private list is the clone's own, not the original's).
        /// </summary>
        static bool IsSerialized(FieldInfo field) =>
            (field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && !field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute), false);

        static bool HoldsObjects(Type elementType) => typeof(Object).IsAssignableFrom(elementType) || elementType.IsInterface;
    }
}
