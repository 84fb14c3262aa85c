/*
 * Raises a serialized UnityEvent once, a set number of seconds after the component wakes, through
 * a coroutine started from Awake.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
    public class AwakeEvent : MonoBehaviour
    {
        [SerializeField]
        private float m_Delay = 0;

        public UnityEvent onAwake = new UnityEvent();

        private void Awake()
        {
            StartCoroutine( DelayAwake() );
        }

        private IEnumerator DelayAwake()
        {
            // The wait runs in scaled time, so a timeScale of zero holds the event back.
            yield return new WaitForSeconds( m_Delay );
            onAwake.Invoke();
        }
    }
}
