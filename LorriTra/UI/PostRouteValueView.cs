using System.Collections.Generic;
using LorriTra._Router;
using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// Takes its value from the route that opened its screen: on enable, the value posted under
    /// m_PostKey with the router's latest request, when it is a T. Each update hands the value to
    /// the value views of m_Views.
    /// </summary>
    public class PostRouteValueView<T> : ValueViewBase<T>
    {
        [SerializeField]
        private string m_PostKey = string.Empty;

        [SerializeField]
        private Transform[] m_Views = new Transform[0];

        protected override void OnEnable()
        {
            base.OnEnable();

            if (Router.instance == null || Router.instance.history.Count == 0)
            {
                return;
            }
            Request request = Router.instance.history[Router.instance.history.Count - 1];
            object posted;
            if (request.post.TryGetValue(m_PostKey, out posted) && posted is T)
            {
                value = (T)posted;
            }
        }

        public override void DoPerformUpdate()
        {
            UIHelpers.SetViewValue(m_Views, value);
        }
    }
}
