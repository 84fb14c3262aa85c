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

        public void ContactUs()
        {
            HelpshiftSdk.ShowConversation();
        }
    }
}
