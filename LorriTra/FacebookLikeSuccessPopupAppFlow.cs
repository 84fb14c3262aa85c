/*
 * Routes matching requests to the Facebook like success popup: it sends a screen-show analytics
 * event, lets the base flow dispatch, then gives the view its owner and initializes it; matching
 * is left to the base rule.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Router;

namespace LorriTra
{
    public class FacebookLikeSuccessPopupAppFlow : SimplePrefabAppFlow<bool, FacebookLikeSuccessPopupAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.FacebookLikeSuccessPopup);

                base.Dispatch(request);

                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }

        internal override bool Match(Request request)
        {
            return base.Match(request);
        }
    }
}
