using LorriTra._Router;

namespace LorriTra
{
    /// <summary>
    /// Route handler for the world-map video popup; it only acts on requests it matches, and fills
    /// the popup's reward once the view is made.
    /// </summary>
    public class AdWorldMapFlow : SimplePrefabAppFlow<bool, AdWorldMapFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                // The base dispatch creates m_Instance, so owner and Initialize must come after it.
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
