/*
 * Component that owns a serialized UIUXImpl and makes it the static UIUX service while enabled,
 * removing it again when disabled.
 */
using UnityEngine;

namespace LorriTra._UIUX
{
    [ScriptOrder( -300 )]
    public class UnityUIUX : MonoBehaviour
    {
        [SerializeField]
        private UIUXImpl m_Instance = new UIUXImpl();
        private UIUXImpl service {
            get {
                return m_Instance;
            }
        }

        #region MonoBehaviour

        private void OnEnable()
        {
            UIUX.Register( service );
        }

        private void OnDisable()
        {
            // Disabling any instance clears the service, even one registered by another instance.
            UIUX.Unregister( service );
        }

        #endregion MonoBehaviour
    }
}
