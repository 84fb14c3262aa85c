using UnityEngine;

namespace LorriTra._Router
{
    /// <summary>
    /// A screen or popup reachable by a route. The Router hands each request to the first flow
    /// under it that matches the request, and dismisses the flow it leaves.
    /// </summary>
    public abstract class AppFlow : MonoBehaviour
    {
        [SerializeField]
        private string m_Route = string.Empty;

        /// <summary>
        /// True when the request's url, without its query, is this flow's route.
        /// </summary>
        internal virtual bool Match(Request request)
        {
            return request != null && request.baseURL == m_Route;
        }

        internal abstract void Dispatch(Request request);

        internal abstract void Dismiss();
    }
}
