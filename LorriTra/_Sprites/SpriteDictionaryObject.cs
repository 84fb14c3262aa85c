using UnityEngine;

namespace LorriTra._Sprites
{
    /// <summary>
    /// The asset that carries a SpriteDictionary (in an asset bundle or Resources).
    /// </summary>
    public class SpriteDictionaryObject : ScriptableObject
    {
        [SerializeField]
        private SpriteDictionary m_Dictionary = new SpriteDictionary();

        public SpriteDictionary dictionary { get { return m_Dictionary; } }
    }
}
