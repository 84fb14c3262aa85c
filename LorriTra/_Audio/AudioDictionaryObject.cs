using UnityEngine;

namespace LorriTra._Audio
{
    /// <summary>
    /// The asset that carries an AudioDictionary (in an asset bundle or Resources).
    /// </summary>
    public class AudioDictionaryObject : ScriptableObject
    {
        [SerializeField]
        private AudioDictionary m_Dictionary = new AudioDictionary();

        public AudioDictionary dictionary { get { return m_Dictionary; } }
    }
}
