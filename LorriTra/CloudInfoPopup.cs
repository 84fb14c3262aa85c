using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The popup telling about the cloud save, on the object that ICloudManager hides until it is asked for.
    /// </summary>
    public class CloudInfoPopup : MonoBehaviour
    {
    }
}
