using LorriTra._Router;

namespace LorriTra
{
    /// <summary>
    /// The route /home/codeContentPopup: the reward popup, handed the code rewards still to show.
    /// </summary>
    public class CodeContentPopupFlow : SimplePrefabAppFlow<bool, CodeContentPopupFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);
                m_Instance.owner = this;
                // The view takes its entries off this same list, so PersistentData keeps what is
                // still to show.
                m_Instance.m_CodeContentData = PersistentData.Instance.codeContentData;
                m_Instance.Initialize();
            }
        }
    }
}
