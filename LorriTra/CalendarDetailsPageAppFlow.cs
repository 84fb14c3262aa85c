/*
 * Opens the calendar details view on every dispatch and reports a screen-view event; dismissing
 * the flow terminates the view.
 */
using LorriTra.UI;
using LorriTra._Router;

namespace LorriTra
{
    public class CalendarDetailsPageAppFlow : SimplePrefabAppFlow<bool, CalendarDetailsPageAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            base.Dispatch(request);
            m_Instance.owner = this;
            m_Instance.Initialize();

            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.CalendarDetailsPage);
        }

        internal override void Dismiss()
        {
            base.Dismiss();
            // Terminate runs after the base dismissal.
            m_Instance.Terminate();
        }
    }
}
