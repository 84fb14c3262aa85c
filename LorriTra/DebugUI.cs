/*
 * Keeps one debug Image per string id and places it under a given RectTransform with the given
 * anchors, position, size and color. DrawImage can be called every frame, because GetDebugImage
 * reuses the cached Image instead of creating a new object each time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public static class DebugUI
    {
        static Dictionary<string, Image> s_DebugRects = new Dictionary<string, Image>();

        public static Image GetDebugImage(string id)
        {
            Image image = null;
            // The entry is also rebuilt when the cached Image was destroyed, because Unity's
            // overloaded null check treats a destroyed object as null.
            if (!s_DebugRects.ContainsKey(id) || s_DebugRects[id] == null)
            {
                var debugRect = new GameObject("DEBUG: " + id, typeof(RectTransform));
                image = debugRect.AddComponent<Image>();
                // DontSave keeps the helper object out of saved scenes.
                debugRect.hideFlags |= HideFlags.DontSave;
                s_DebugRects[id] = image;

                var layoutElement = debugRect.AddComponent<LayoutElement>();
                // LayoutElement is an ILayoutIgnorer, so layout groups skip this rect, including
                // MatrixLayout's eligibility check.
                layoutElement.ignoreLayout = true;
            }
            else
            {
                image = s_DebugRects[ id ];
            }

            return image;
        }

        /// <summary>
        /// The color defaults to default(Color), which is fully transparent black, so a caller must
        /// pass a color for the rect to show.
        /// </summary>
        public static void DrawImage(string id, RectTransform parent, Vector2 anchorMin, Vector2 anchorMax, Vector2 anchoredPosition, Vector2 sizeDelta, Color color = default(Color))
        {
            var image = GetDebugImage(id);
            image.rectTransform.SetParent(parent);
            image.rectTransform.anchorMin = anchorMin;
            image.rectTransform.anchorMax = anchorMax;
            image.rectTransform.anchoredPosition = anchoredPosition;
            image.rectTransform.sizeDelta = sizeDelta;
            image.color = color;
        }
    }
}
