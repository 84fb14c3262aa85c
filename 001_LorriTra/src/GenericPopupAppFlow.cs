using LorriTra._Router;

namespace LorriTra
{
    /// <summary>
    /// A popup flow whose prefab is any animated view: it shows the view and owns it while shown.
    /// </summary>
    public class GenericPopupAppFlow : SimplePrefabAppFlow<bool, BaseAnimatorAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            base.Dispatch(request);
            m_Instance.owner = this;
        }
    }
}
