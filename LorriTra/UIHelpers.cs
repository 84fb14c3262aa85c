using System;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Hands a value to the views of a target: a Text shows a string, an Image a sprite, and
    /// any other target passes the value to its IValueView&lt;T&gt; components (a float also to its
    /// IValueView&lt;int&gt; components, rounded by Util.Round). Null targets are skipped.
    /// </summary>
    public static class UIHelpers
    {
        public static void SetViewValue<T>(this Transform target, T value)
        {
            if (target == null)
            {
                return;
            }
            foreach (IValueView<T> view in target.GetComponents<IValueView<T>>())
            {
                view.value = value;
            }
            if (value is float)
            {
                SetViewValue(target, global::Util.Round((float)(object)value));
            }
        }

        public static void SetViewValue<T>(Transform[] targets, T value)
        {
            if (targets == null)
            {
                return;
            }
            foreach (Transform target in targets)
            {
                SetViewValue(target, value);
            }
        }

        public static void SetViewValue(Text target, string value)
        {
            if (target != null)
            {
                target.text = value;
            }
        }

        public static void SetViewValue(Text[] targets, string value)
        {
            if (targets == null)
            {
                return;
            }
            foreach (Text target in targets)
            {
                SetViewValue(target, value);
            }
        }

        public static void SetViewValue(Image target, Sprite value)
        {
            if (target != null)
            {
                target.sprite = value;
            }
        }

        public static void SetViewValue(Image[] targets, Sprite value)
        {
            if (targets == null)
            {
                return;
            }
            foreach (Image target in targets)
            {
                SetViewValue(target, value);
            }
        }

        /// <summary>
        /// Calls action on each component of the target that is a T.
        /// </summary>
        public static void ApplyToType<T>(Transform target, Action<T> action)
        {
            if (target == null)
            {
                return;
            }
            foreach (T component in target.GetComponents<T>())
            {
                action(component);
            }
        }
    }
}
