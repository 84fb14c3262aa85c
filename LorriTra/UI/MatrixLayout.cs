/*
 * Arranges the active RectTransform children of its object in a grid with a fixed number of rows
 * or columns, as a custom Unity UI layout group. Unity's layout system calls
 * CalculateLayoutInputHorizontal first; it collects the eligible children and computes the
 * per-item size and the group's min and preferred size. SetLayoutHorizontal and SetLayoutVertical
 * then place the children along each axis from those cached values, so they depend on that earlier
 * pass. There are two placement modes: a grid mode that drives each child's anchored position and
 * size through edge insets, and a row-centering mode that writes local positions directly.
 */
using System.Collections.Generic;
using LorriTra.Internal;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(RectTransform))]
    [DisallowMultipleComponent]
    public class MatrixLayout : MonoBehaviour, ILayoutGroup, ILayoutElement, ILayoutController
    {
        /// <summary>
        /// When false, the item width is the serialized m_ItemSize.x rather than a share of the
        /// available width.
        /// </summary>
        [SerializeField]
        bool m_ExpandWidth;

        [SerializeField]
        bool m_ExpandHeight;

        /// <summary>
        /// Takes effect only when exactly one of the expand flags is set; see
        /// CalculateAvailableSize.
        /// </summary>
        [SerializeField]
        bool m_UseCustomRatio;

        /// <summary>
        /// Row fixes the number of rows to m_ConstraintCount and lets columns grow; Column fixes
        /// the number of columns and lets rows grow.
        /// </summary>
        [SerializeField]
        Constraint m_Constraint = Constraint.Column;

        /// <summary>
        /// Must be at least 1: every index and count calculation divides by it, and integer
        /// division by zero throws DivideByZeroException.
        /// </summary>
        [SerializeField]
        int m_ConstraintCount = 1;

        public int ConstraintCount
        {
            get {
                return m_ConstraintCount;
            }
            set {
                m_ConstraintCount = value;
            }
        }

        [SerializeField]
        RectOffset m_Padding = new RectOffset();
        public RectOffset padding {
            get {
                return m_Padding;
            }
        }

        /// <summary>
        /// Read in both placement modes: Center applies in the grid mode and Left in the
        /// row-centering mode.
        /// </summary>
        [SerializeField]
        [Header("Column Constraint Only")]
        ChildrenAlignement m_ChildrenAlignement;

        /// <summary>
        /// Gap between items on each axis: x between columns, y between rows.
        /// </summary>
        [SerializeField]
        public Vector2 m_Space = Vector2.zero;

        /// <summary>
        /// Fixed item size on any axis that does not expand; ComputePositionOfItemAt also uses it
        /// as the cell pitch.
        /// </summary>
        [SerializeField]
        Vector2 m_ItemSize = Vector2.one * 100;

        [SerializeField]
        float m_CustomRatio = 1;

        public float CustomRatio {
            get {
                return m_CustomRatio;
            }
            set {
                m_CustomRatio = value;
            }
        }

        /// <summary>
        /// Selects the row-centering mode, in which each row, including a shorter last row, is
        /// centered horizontally.
        /// </summary>
        [SerializeField]
        bool m_ManageUnfilledRows;

        RectTransform m_RectTransform;
        RectTransform rectTransform {
            get {
                return m_RectTransform != null && !m_RectTransform.Equals(null) ? m_RectTransform : m_RectTransform = ( RectTransform ) transform;
            }
        }

        /// <summary>
        /// In the grid mode, marks each child's anchored position and size as driven by this
        /// component; it is cleared whenever the children are collected again.
        /// </summary>
        DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker();
        /// <summary>
        /// Children to place, in sibling order; CalculateEligibleChildren rebuilds the list.
        /// </summary>
        List<RectTransform> m_EligibleChildren = new List<RectTransform>();
        Vector2 m_AvailableSize = Vector2.zero;
        /// <summary>
        /// Per-item size after the expand, fixed-size and ratio rules; both placement modes use it.
        /// </summary>
        Vector2 m_ItemEffectiveSize = Vector2.zero;
        Vector2 m_MinSize = Vector2.zero;
        Vector2 m_PreferredSize = Vector2.zero;
        /// <summary>
        /// Never written in this class, so flexibleWidth and flexibleHeight report zero.
        /// </summary>
        Vector2 m_FlexibleSize = Vector2.zero;

        public float minWidth {
            get {
                return m_MinSize[ 0 ];
            }
        }

        public float preferredWidth {
            get {
                return m_PreferredSize[ 0 ];
            }
        }

        public float flexibleWidth {
            get {
                return m_FlexibleSize[ 0 ];
            }
        }

        public float minHeight {
            get {
                return m_MinSize[ 1 ];
            }
        }

        public float preferredHeight {
            get {
                return m_PreferredSize[ 1 ];
            }
        }

        public float flexibleHeight {
            get {
                return m_FlexibleSize[ 1 ];
            }
        }

        public int layoutPriority {
            get {
                return 0;
            }
        }

        public void SetLayoutHorizontal()
        {
            SetChildrenAlongAxis(0);
        }

        public void SetLayoutVertical()
        {
            SetChildrenAlongAxis(1);
        }

        /// <summary>
        /// Does the input pass for both axes, which is why the vertical counterpart below is empty;
        /// both cached sizes must be ready before either setter runs.
        /// </summary>
        public void CalculateLayoutInputHorizontal()
        {
            CalculateEligibleChildren();
            CalculateAvailableSize();
        }

        public void CalculateLayoutInputVertical()
        {
        }

        /// <summary>
        /// Returns a cell's offset using the serialized item size plus padding as the cell pitch,
        /// ignoring spacing and expansion; y increases with the row index. Example: Column
        /// constraint, count 3, item 100x100, padding 5 on every side; index 4 is column 1 and row
        /// 1, giving (110, 110).
        /// </summary>
        public Vector2 ComputePositionOfItemAt(int mIndex)
        {
            var position = new Vector2();
            float x = 0;
            float y = 0;

            if (m_Constraint == Constraint.Row)
            {
                x = (m_ItemSize.x + padding.left + padding.right) * (mIndex / m_ConstraintCount);
                y = (m_ItemSize.y + padding.top + padding.bottom) * (mIndex % m_ConstraintCount);
            }
            else
            {
                x = (m_ItemSize.x + padding.left + padding.right) * (mIndex % m_ConstraintCount);
                y = (m_ItemSize.y + padding.top + padding.bottom) * (mIndex / m_ConstraintCount);
            }

            position.x = x;
            position.y = y;
            return position;
        }

        /// <summary>
        /// Places every eligible child along one axis: 0 measures from the left edge after the left
        /// padding, 1 from the top edge after the top padding.
        /// </summary>
        void SetChildrenAlongAxis(int axis)
        {
            int startOffset = m_Padding.left;
            RectTransform.Edge edge = RectTransform.Edge.Left;

            if (axis == 1)
            {
                startOffset = m_Padding.top;
                edge = RectTransform.Edge.Top;
            }

            int[] cellCoordinates = new int[2];

            if (m_ManageUnfilledRows == false)
            {
                for (int i = 0; i < m_EligibleChildren.Count; i++)
                {
                    // The column index goes into slot 0 and the row index into slot 1, so
                    // cellCoordinates[axis] picks the coordinate for the axis being set.
                    GetRowAndColumnForIndex(i, out cellCoordinates[1], out cellCoordinates[0]);
                    RectTransform rect = m_EligibleChildren[ i ];
                    // The inset is the padding plus the cell index times (item size + spacing).
                    // Example: Column constraint, count 3, child 4, effective width 100, space 10,
                    // left padding 5; column 1 gives inset 5 + 1 * 110 = 115 and width 100.
                    rect.SetInsetAndSizeFromParentEdge(edge, startOffset + (cellCoordinates[axis] * (m_ItemEffectiveSize[axis] + m_Space[axis])), m_ItemEffectiveSize[axis]);

                    // The tracker is cleared when children are collected again, so each layout
                    // pass rebuilds these locks.
                    m_Tracker.Add(this, rect, DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);

                    // This runs in both axis passes, and the vertical inset keeps x, so the two
                    // quarter shifts add up to half the gap between the parent width and the
                    // longest row. Example: parent 500 wide, longest row of 3 items of 100 with
                    // space 10 (320 wide); each pass moves x by (500 - 320) / 4 = 45, 90 in total.
                    if (m_ChildrenAlignement == ChildrenAlignement.Center)
                    {
                        int sizeOfLongestRow = GetSizeOfLongestRow();
                        Vector2 rectPosition = m_EligibleChildren[i].localPosition;
                        rectPosition.x -= ((sizeOfLongestRow * m_ItemEffectiveSize.x) + ((sizeOfLongestRow - 1) * m_Space.x)) / 4;
                        rectPosition.x += (rectTransform.rect.width) / 4;
                        m_EligibleChildren[i].localPosition = rectPosition;
                    }
                }
            }
            else
            {
                // With exactly four children, the constraint count is overwritten to 2, giving two
                // rows of two; the change stays in the serialized field.
                if (m_EligibleChildren.Count == 4)
                {
                    m_ConstraintCount = 2;
                }

                // Groups children into rows of m_ConstraintCount in index order, whatever
                // m_Constraint is, so only the last row can be shorter.
                List<List<RectTransform>> rows = new List<List<RectTransform>>();
                for (int i = 0; i < m_EligibleChildren.Count; i++)
                {
                    RectTransform rect = m_EligibleChildren[ i ];
                    if (rows.Count * m_ConstraintCount <= i)
                    {
                        rows.Add(new List<RectTransform>());
                    }

                    int r = i / m_ConstraintCount;
                    rows[ r ].Add(rect);
                }

                for (int r = 0; r < rows.Count; r++)
                {
                    int count = rows[ r ].Count;
                    for (int c = 0; c < count; c++)
                    {
                        // Top-left anchors are set, but localPosition below is measured from the
                        // parent's pivot, not from these anchors.
                        rows[ r ][ c ].sizeDelta = m_ItemEffectiveSize;
                        rows[ r ][ c ].anchorMin = new Vector2(0, 1);
                        rows[ r ][ c ].anchorMax = new Vector2(0, 1);

                        Vector3 pos = Vector3.zero;

                        // Centers each row around x = 0: with an odd count the middle item sits at
                        // 0, with an even count the two middle items sit half a step to either
                        // side. Example, item 100 and space 10 (step 110): count 3 gives -110, 0,
                        // 110; count 2 gives -55, 55.
                        if (count % 2 == 1)
                        {
                            if (c != count / 2)
                            {
                                if (c < count / 2)
                                {
                                    pos.x -= (count / 2 - c) * (m_ItemEffectiveSize.x + m_Space.x);
                                }
                                else
                                {
                                    pos.x += (c - count / 2) * (m_ItemEffectiveSize.x + m_Space.x);
                                }
                            }
                        }
                        else
                        {
                            if (c < count / 2)
                            {
                                pos.x -= (m_ItemEffectiveSize.x + m_Space.x) / 2 + (count / 2 - c - 1) * (m_ItemEffectiveSize.x + m_Space.x);
                            }
                            else
                            {
                                pos.x += (m_ItemEffectiveSize.x + m_Space.x) / 2 + (c - count / 2) * (m_ItemEffectiveSize.x + m_Space.x);
                            }
                        }

                        // y = -(h / 2) - top padding - r * (h + space.y). Example: item height
                        // 100, space.y 10, top padding 5; row 1 gives -50 - 5 - 110 = -165.
                        pos.y = -(m_ItemEffectiveSize.y / 2);
                        pos.y -= m_Padding.top;
                        if (r > 0)
                        {
                            pos.y -= r * m_Space.y;
                            pos.y -= r * m_ItemEffectiveSize.y;
                        }

                        // Shifts all rows so that the longest row starts at the parent's left edge
                        // plus the left padding, for a centered parent pivot; shorter rows stay
                        // centered under it. Example: longest row 320 wide, parent 500, left
                        // padding 5; shift 160 - 250 + 5 = -85.
                        if (m_ChildrenAlignement == ChildrenAlignement.Left)
                        {
                            int sizeOfLongestRow = GetSizeOfLongestRow();
                            pos.x += ((sizeOfLongestRow * m_ItemEffectiveSize.x) + ((sizeOfLongestRow - 1) * m_Space.x)) / 2;
                            pos.x -= (rectTransform.rect.width) / 2;
                            pos.x += m_Padding.left;
                        }

                        rows[ r ][ c ].localPosition = pos;
                    }
                }
            }
        }

        /// <summary>
        /// Row fills down each column first (row = i % count); Column fills across each row first
        /// (column = i % count); any other value falls through to Row. Example, count 3, index 5:
        /// Row gives row 2, column 1; Column gives row 1, column 2.
        /// </summary>
        void GetRowAndColumnForIndex(int i, out int rowIndex, out int columnIndex)
        {
            switch (m_Constraint)
            {
                default:
                case Constraint.Row:
                    {
                        rowIndex = i % m_ConstraintCount;
                        columnIndex = i / m_ConstraintCount;
                        break;
                    }
                case Constraint.Column:
                    {
                        rowIndex = i / m_ConstraintCount;
                        columnIndex = i % m_ConstraintCount;
                        break;
                    }
            }
        }

        /// <summary>
        /// Derives the per-item size and the group's min and preferred size from the current rect,
        /// padding, spacing and child count.
        /// </summary>
        void CalculateAvailableSize()
        {
            m_AvailableSize = rectTransform.rect.size;
            // Clamped so that padding larger than the rect leaves zero space rather than negative
            // space.
            m_AvailableSize[ 0 ] = Mathf.Max(0, m_AvailableSize[ 0 ] - m_Padding.horizontal);
            m_AvailableSize[ 1 ] = Mathf.Max(0, m_AvailableSize[ 1 ] - m_Padding.vertical);

            int rowCount;
            int columnCount;

            GetRowAndColumnCount(out rowCount, out columnCount);

            // Each cell gets an equal share minus one spacing, and Mathf.Max(1, ...) keeps an
            // empty group from dividing by zero. Example: width 330, horizontal padding 10, 3
            // columns, space 10; (320 / 3) - 10 = 96.67.
            m_ItemEffectiveSize[ 0 ] = Mathf.Max(0, (m_AvailableSize[ 0 ] / Mathf.Max(1, columnCount)) - m_Space[ 0 ]);
            m_ItemEffectiveSize[ 1 ] = Mathf.Max(0, (m_AvailableSize[ 1 ] / Mathf.Max(1, rowCount)) - m_Space[ 1 ]);

            if (!m_ExpandWidth)
            {
                m_ItemEffectiveSize[ 0 ] = m_ItemSize[ 0 ];
            }

            if (!m_ExpandHeight)
            {
                m_ItemEffectiveSize[ 1 ] = m_ItemSize[ 1 ];
            }

            // The ratio sets the fixed axis from the expanding one, and it is ignored when both or
            // neither axis expands. Example: height expands to 80 with ratio 1.5, so width becomes
            // 120.
            if (m_UseCustomRatio)
            {
                if (!m_ExpandWidth && m_ExpandHeight)
                {
                    m_ItemEffectiveSize[ 0 ] = CustomRatio * m_ItemEffectiveSize[ 1 ];
                }
                else if (m_ExpandWidth && !m_ExpandHeight)
                {
                    m_ItemEffectiveSize[ 1 ] = CustomRatio * m_ItemEffectiveSize[ 0 ];
                }
            }

            // Counts one spacing per item, including after the last, plus padding; in the example
            // above, 10 + 3 * 106.67 = 330, matching the rect. Preferred is then reported equal to
            // min.
            m_MinSize[ 0 ] = m_Padding.horizontal + (columnCount * (m_ItemEffectiveSize[ 0 ] + m_Space[ 0 ]));
            m_MinSize[ 1 ] = m_Padding.vertical + (rowCount * (m_ItemEffectiveSize[ 1 ] + m_Space[ 1 ]));

            m_PreferredSize = m_MinSize;
        }

        /// <summary>
        /// The fixed axis takes m_ConstraintCount and the other rounds the child count up. Example:
        /// 7 children, count 3, Column constraint; 3 columns and 7 / 3 = 2 plus one for the
        /// remainder, giving 3 rows. With no children, the growing axis is 0.
        /// </summary>
        void GetRowAndColumnCount(out int rowCount, out int columnCount)
        {
            switch (m_Constraint)
            {
                default:
                case Constraint.Row:
                    {
                        rowCount = m_ConstraintCount;
                        columnCount = m_EligibleChildren.Count / m_ConstraintCount;

                        if ((m_EligibleChildren.Count % m_ConstraintCount) > 0)
                        {
                            columnCount++;
                        }
                        break;
                    }
                case Constraint.Column:
                    {
                        columnCount = m_ConstraintCount;
                        rowCount = m_EligibleChildren.Count / m_ConstraintCount;

                        if ((m_EligibleChildren.Count % m_ConstraintCount) > 0)
                        {
                            rowCount++;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds the child list from direct children that are RectTransforms and active in the
        /// hierarchy, in sibling order.
        /// </summary>
        void CalculateEligibleChildren()
        {
            m_EligibleChildren.Clear();

            // Get all the children of this layout
            List<Component> components = ListPool<Component>.Get();
            for (int i = 0; i < rectTransform.childCount; i++)
            {
                RectTransform rectChild = rectTransform.GetChild(i) as RectTransform;
                if (rectChild == null || !rectChild.gameObject.activeInHierarchy)
                {
                    continue;
                }

                // A child with no ILayoutIgnorer is always included. A child with ignorers is
                // included if any of them has ignoreLayout false, so only children whose every
                // ignorer opts out are skipped, such as DebugUI's rects.
                rectChild.GetComponents(typeof(ILayoutIgnorer), components);
                if (components.Count == 0)
                {
                    m_EligibleChildren.Add(rectChild);
                    continue;
                }

                for (int j = 0; j < components.Count; j++)
                {
                    var ignorer = (ILayoutIgnorer) components[ j ];
                    if (!ignorer.ignoreLayout)
                    {
                        m_EligibleChildren.Add(rectChild);
                        break;
                    }
                }
            }

            ListPool<Component>.Release(components);
            // Releases the driven-property locks from the previous pass; SetChildrenAlongAxis adds
            // them again for the children it places now.
            m_Tracker.Clear();
        }

        /// <summary>
        /// Example, count 3, row 1, column 2: Row gives 3 * 1 + 2 = 5, Column gives 3 * 2 + 1 = 7.
        /// </summary>
        int GetIndexFor(int rowIndex, int columnIndex)
        {
            switch (m_Constraint)
            {
                default:
                case Constraint.Row:
                    return m_ConstraintCount * rowIndex + columnIndex;
                case Constraint.Column:
                    return m_ConstraintCount * columnIndex + rowIndex;
            }
        }

        /// <summary>
        /// Width, in items, of the widest row: the full count once at least one row is filled,
        /// otherwise the partial count. Example, count 3: 2 children give 2, 5 give 3, none give 0.
        /// </summary>
        int GetSizeOfLongestRow()
        {
            if ((m_EligibleChildren.Count / m_ConstraintCount) > 0)
            {
                return m_ConstraintCount;
            }
            else
            {
                return m_EligibleChildren.Count % m_ConstraintCount;
            }
        }

        #region Nested Type

        enum ChildrenAlignement
        {
            Left,
            Center
        }

        enum Constraint
        {
            Row,
            Column
        }

        #endregion
    }
}
