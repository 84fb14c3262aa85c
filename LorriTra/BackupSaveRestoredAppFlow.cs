/*
 * Opens the backup-restored view for a matching request, then sets its owner before initializing
 * it.
 */
using LorriTra.UI;
using LorriTra._Router;

namespace LorriTra
{
    public class BackupSaveRestoredAppFlow : SimplePrefabAppFlow<bool, BackupSaveRestoredAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
