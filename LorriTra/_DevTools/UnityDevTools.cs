/*
 * Publishes its serialized DevToolsImpl through DevTools while enabled and clears the registration
 * when disabled.
 */
using UnityEngine;

namespace LorriTra._DevTools
{
    [ScriptOrder(-50)]
    public class UnityDevTools : MonoBehaviour
    {
        [SerializeField]
        private DevToolsImpl m_Instance = new DevToolsImpl();
        
        private DevToolsImpl service { get { return m_Instance; } }

        private void OnEnable()
        {
            LorriTra.DevTools.Register(service);
        }

        private void OnDisable()
        {
            LorriTra.DevTools.Unregister(service);
        }
    }
}
