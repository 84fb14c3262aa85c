using System.Collections.Generic;
using LorriTra._Router;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Opens screens by route. The flows are the AppFlow components under the router's object; a
    /// request goes to the first one that matches it. Every request is kept in history, in order,
    /// a request that no flow matches too (it is logged).
    /// </summary>
    public class Router : MonoBehaviour
    {
        public static Router instance { get; private set; }

        public List<Request> history = new List<Request>();

        private AppFlow m_Current;

        /// <summary>
        /// Sends the request to its flow. With dismissCurrent, the flow that handled the previous
        /// request is dismissed first when another flow takes this one.
        /// </summary>
        public static void DispatchTo(Request request, bool dismissCurrent)
        {
            if (instance == null)
            {
                Debug.LogError("Router> No router in the scene, cannot dispatch " + request);
                return;
            }
            instance.Dispatch(request, dismissCurrent);
        }

        /// <summary>
        /// Opens the request's flow over the current one, which stays open.
        /// </summary>
        public static void ForwardTo(Request request)
        {
            DispatchTo(request, false);
        }

        private void Dispatch(Request request, bool dismissCurrent)
        {
            history.Add(request);

            AppFlow flow = null;
            foreach (AppFlow candidate in GetComponentsInChildren<AppFlow>(true))
            {
                if (candidate.Match(request))
                {
                    flow = candidate;
                    break;
                }
            }

            if (flow == null)
            {
                Debug.LogWarning("Router> No flow for route " + request);
                return;
            }

            // The new flow is current before the old one is dismissed: a view that routes on its
            // dismissal (home) then doesn't dismiss itself again.
            AppFlow previous = m_Current;
            m_Current = flow;
            if (dismissCurrent && previous != null && previous != flow)
            {
                previous.Dismiss();
            }
            flow.Dispatch(request);
        }

        protected virtual void Awake()
        {
            instance = this;
        }

        protected virtual void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}
