using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The popup shown while the cloud save is looked for at the first loading of the app.
    /// </summary>
    public class CloudFirstLoadingPopup : MonoBehaviour
    {
    }
}
