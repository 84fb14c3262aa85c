using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    /// <summary>
    /// A fixed pool of itemCapacity instances made from m_ItemTemplate under the list, which the
    /// caller fills and shows or hides itself (the list holds no data). The template is hidden.
    /// </summary>
    public class UILimitedListNoData : UIBehaviour
    {
        [SerializeField]
        private RectTransform m_ItemTemplate;

        [SerializeField]
        private int m_ItemCapacity = 0;

        private readonly List<RectTransform> m_Instances = new List<RectTransform>();

        /// <summary>
        /// The number of instances the pool holds; setting it resizes the pool.
        /// </summary>
        public int itemCapacity
        {
            get { return m_ItemCapacity; }
            set
            {
                m_ItemCapacity = Mathf.Max(0, value);
                Resize();
            }
        }

        /// <summary>
        /// The number of instances made so far.
        /// </summary>
        public int dataCount
        {
            get
            {
                Resize();
                return m_Instances.Count;
            }
        }

        public IEnumerable ItemInstances
        {
            get
            {
                Resize();
                return m_Instances.ToArray();
            }
        }

        /// <summary>
        /// The instance at index, or null past the capacity.
        /// </summary>
        public Transform GetInstanceAtDataIndex(int index)
        {
            Resize();
            if (index < 0 || index >= m_Instances.Count)
            {
                Debug.LogError(name + "> No item " + index + ", capacity is " + m_ItemCapacity);
                return null;
            }
            return m_Instances[index];
        }

        /// <summary>
        /// Brings the pool to itemCapacity instances: makes the missing ones from the template and
        /// destroys the extra ones.
        /// </summary>
        public void Resize()
        {
            if (m_ItemTemplate == null)
            {
                return;
            }
            if (m_ItemTemplate.gameObject.activeSelf && m_ItemTemplate.parent == transform)
            {
                m_ItemTemplate.gameObject.SetActive(false);
            }
            m_Instances.RemoveAll(instance => instance == null);
            while (m_Instances.Count < m_ItemCapacity)
            {
                RectTransform instance = Instantiate(m_ItemTemplate, transform);
                instance.name = m_ItemTemplate.name + " " + m_Instances.Count;
                instance.gameObject.SetActive(true);
                m_Instances.Add(instance);
            }
            while (m_Instances.Count > m_ItemCapacity)
            {
                RectTransform extra = m_Instances[m_Instances.Count - 1];
                m_Instances.RemoveAt(m_Instances.Count - 1);
                Destroy(extra.gameObject);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            Resize();
        }
    }
}
