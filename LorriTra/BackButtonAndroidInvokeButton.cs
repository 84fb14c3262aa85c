using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// On a screen, stands for the Android back key: while enabled, the key acts on the screen
    /// (screens opened over it disable it). The engine stand-in has no keys, so here only its
    /// enabled state is kept.
    /// </summary>
    public class BackButtonAndroidInvokeButton : MonoBehaviour
    {
    }
}
