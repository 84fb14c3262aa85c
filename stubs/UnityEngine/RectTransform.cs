// Stand-in for the Unity engine (UnityEngine.dll): RectTransform geometry (anchors, pivot, rect). Not Unity's code.
namespace UnityEngine
{
    /// <summary>
    /// Rect geometry from the parent's rect: size = parentSize * (anchorMax - anchorMin) + sizeDelta, rect.x = -pivot.x * width.
    /// A root (or a child of a plain Transform) has a parent size of zero. anchoredPosition is the stored value;
    /// localPosition is derived from it through the anchor reference point.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        public enum Edge { Left, Right, Top, Bottom }

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchoredPosition, m_SizeDelta = new Vector2(100f, 100f), m_Pivot = new Vector2(0.5f, 0.5f);
        float m_PositionZ;

        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }
        public Vector2 anchoredPosition { get => m_AnchoredPosition; set => m_AnchoredPosition = value; }
        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Vector2 pivot { get => m_Pivot; set => m_Pivot = value; }

        public Vector3 anchoredPosition3D
        {
            get => new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_PositionZ);
            set { m_AnchoredPosition = value; m_PositionZ = value.z; }
        }

        public Rect rect
        {
            get
            {
                Vector2 parent = ParentSize();
                float width = parent.x * (m_AnchorMax.x - m_AnchorMin.x) + m_SizeDelta.x;
                float height = parent.y * (m_AnchorMax.y - m_AnchorMin.y) + m_SizeDelta.y;
                return new Rect(-m_Pivot.x * width, -m_Pivot.y * height, width, height);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            m_SizeDelta[i] = size - ParentSize()[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int i = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
            bool fromEnd = edge == Edge.Top || edge == Edge.Right;
            m_AnchorMin[i] = m_AnchorMax[i] = fromEnd ? 1f : 0f;
            m_SizeDelta[i] = size;
            m_AnchoredPosition[i] = fromEnd ? -inset - size * (1f - m_Pivot[i]) : inset + size * m_Pivot[i];
        }

        Vector2 ParentSize() => m_Parent is RectTransform p ? p.rect.size : Vector2.zero;

        /// <summary>The point, in the parent's local space, that anchoredPosition is measured from.</summary>
        Vector2 AnchorReference()
        {
            if (!(m_Parent is RectTransform p)) return Vector2.zero;
            Rect r = p.rect;
            return new Vector2(r.x + r.width * Mathf.Lerp(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x),
                               r.y + r.height * Mathf.Lerp(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
        }

        internal override Vector3 GetLocalPosition()
        {
            Vector2 reference = AnchorReference();
            return new Vector3(reference.x + m_AnchoredPosition.x, reference.y + m_AnchoredPosition.y, m_PositionZ);
        }

        internal override void SetLocalPosition(Vector3 value)
        {
            Vector2 reference = AnchorReference();
            m_AnchoredPosition = new Vector2(value.x - reference.x, value.y - reference.y);
            m_PositionZ = value.z;
        }

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            if (other is RectTransform r)
            {
                m_AnchorMin = r.m_AnchorMin; m_AnchorMax = r.m_AnchorMax; m_AnchoredPosition = r.m_AnchoredPosition;
                m_SizeDelta = r.m_SizeDelta; m_Pivot = r.m_Pivot; m_PositionZ = r.m_PositionZ;
            }
            else SetLocalPosition(other.GetLocalPosition());
        }
    }
}
