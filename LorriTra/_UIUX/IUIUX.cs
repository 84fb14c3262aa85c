using LorriTra.DataModel.UIConfiguration;
using System;
using UnityEngine;

namespace LorriTra._UIUX
{
    /// <summary>
    /// UI helper service behind the static UIUX facade.
    /// </summary>
    public interface IUIUX
    {
        string TimeSpanToSmartString(TimeSpan timeSpan, TimeDisplayConfiguration.Context context, bool discardZeroValuesInTimeString);

        void LoadBundle(AssetBundle bundle);
    }
}
