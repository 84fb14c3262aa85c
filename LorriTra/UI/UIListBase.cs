using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    /// <summary>
    /// A list of data shown as rows: each data item gets a row made from m_ItemTemplate under
    /// the list, and the IListItem components of the row receive the data and whether the row is
    /// even.
    /// </summary>
    public class UIListBase : UIBehaviour
    {
        [SerializeField]
        private RectTransform m_ItemTemplate;

        private readonly List<object> m_Data = new List<object>();
        private readonly List<RectTransform> m_Rows = new List<RectTransform>();

        public int dataCount
        {
            get { return m_Data.Count; }
        }

        /// <summary>
        /// Removes all data and their rows.
        /// </summary>
        public void Clear()
        {
            foreach (RectTransform row in m_Rows)
            {
                if (row != null)
                {
                    Destroy(row.gameObject);
                }
            }
            m_Rows.Clear();
            m_Data.Clear();
        }

        /// <summary>
        /// Inserts data at index (0..dataCount) with a new row; false when the index is out of
        /// range or there is no template. The rows from index on are told their new parity.
        /// </summary>
        public bool TryInsertAt(int index, object data)
        {
            if (index < 0 || index > m_Data.Count || m_ItemTemplate == null)
            {
                return false;
            }
            RectTransform row = Instantiate(m_ItemTemplate, transform);
            row.gameObject.SetActive(true);
            row.SetSiblingIndex(m_ItemTemplate.parent == transform ? index + 1 : index);
            m_Data.Insert(index, data);
            m_Rows.Insert(index, row);
            for (int i = index; i < m_Rows.Count; i++)
            {
                foreach (IListItem item in m_Rows[i].GetComponents<IListItem>())
                {
                    if (i == index)
                    {
                        item.data = data;
                    }
                    item.isEven = (i & 1) == 0;
                }
            }
            return true;
        }

        protected override void Awake()
        {
            base.Awake();
            if (m_ItemTemplate != null && m_ItemTemplate.parent == transform)
            {
                m_ItemTemplate.gameObject.SetActive(false);
            }
        }
    }
}
