using Helpshift;

namespace LorriTra
{
    /// <summary>
    /// Customer support: opens the support conversation of the Helpshift SDK.
    /// </summary>
    public class HelpshiftManager
    {
        private static HelpshiftManager m_Instance = null;

        public static HelpshiftManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new HelpshiftManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Opens the support conversation once the player has given the support consent (the
        /// consent popup asks for it first when its row is on).
        /// </summary>
        public void ContactUs()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_HELPSHIFT, true, AppAnalytics.ScreenName.CustomerSupport, HelpshiftSdk.ShowConversation);
        }
    }
}
