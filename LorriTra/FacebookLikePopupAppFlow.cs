/*
 * Routes matching requests to the Facebook like popup: it sends a screen-show analytics event,
 * lets the base flow dispatch, then links the shown view back to this flow and initializes it.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Router;

namespace LorriTra
{
    public class FacebookLikePopupAppFlow : SimplePrefabAppFlow<bool, FacebookLikePopupAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.FacebookLikePopup);

                base.Dispatch(request);

                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
