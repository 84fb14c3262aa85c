using UnityEngine;

namespace LorriTra._I18N
{
    /// <summary>
    /// Registers its serialized service while enabled: the language is chosen (saved choice, else
    /// the device language) and its dictionaries loaded on enable, and unloaded on disable. The
    /// language table is the service's serialized m_TranslateSystem.
    /// </summary>
    [ScriptOrder(-300)]
    public class UnityI18N : MonoBehaviour
    {
        [SerializeField]
        private I18NImpl m_Instance = new I18NImpl();

        private I18NImpl service { get { return m_Instance; } }

        private void OnEnable()
        {
            // Registered first, so the facade calls made while loading reach this service.
            I18N.Register(service);
            service.OnEnable();
        }

        private void OnDisable()
        {
            service.OnDisable();
            I18N.Unregister(service);
        }
    }
}
