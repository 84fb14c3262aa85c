using LorriTra._Router;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// A flow that shows one view made from its prefab: the first dispatch instantiates it under
    /// the flow (or m_Parent) into m_Instance, each dispatch shows it, and Dismiss dismisses it.
    /// A later dispatch shows the instance afresh (disabled, then enabled), so its views read the
    /// new request's post. TArg is the kind of value the flow is opened with.
    /// </summary>
    public abstract class SimplePrefabAppFlow<TArg, TView> : AppFlow
        where TView : BaseAnimatorAppFlowView
    {
        [SerializeField]
        private TView m_Prefab;

        [SerializeField]
        private Transform m_Parent;

        protected TView m_Instance;

        internal override void Dispatch(Request request)
        {
            if (m_Instance == null)
            {
                m_Instance = Instantiate(m_Prefab, m_Parent != null ? m_Parent : transform);
            }
            else
            {
                m_Instance.gameObject.SetActive(false);
            }
            m_Instance.Show();
        }

        internal override void Dismiss()
        {
            if (m_Instance != null)
            {
                m_Instance.DismissView();
            }
        }
    }
}
