using LorriTra._Router;

namespace LorriTra
{
    /// <summary>
    /// A popup flow whose prefab is any animated view: it shows the view and owns it while shown.
    /// Dismissed by its view, it goes on to the request posted with it as "requestOverride" (home
    /// when none is posted).
    /// </summary>
    public class GenericPopupAppFlow : SimplePrefabAppFlow<bool, BaseAnimatorAppFlowView>
    {
        private Request m_Request;

        internal override void Dispatch(Request request)
        {
            base.Dispatch(request);
            m_Instance.owner = this;
            m_Request = request;
        }

        /// <summary>
        /// Dismisses the view; while its request is still the router's last one (the view closed
        /// itself rather than the router leaving it), then dispatches the request that follows.
        /// </summary>
        internal override void Dismiss()
        {
            Request request = m_Request;
            m_Request = null;
            base.Dismiss();
            if (request != null && Router.instance != null && Router.instance.history[Router.instance.history.Count - 1] == request)
            {
                object next;
                Router.DispatchTo(request.post.TryGetValue("requestOverride", out next) ? (Request)next : new Request("/home"), true);
            }
        }
    }
}
