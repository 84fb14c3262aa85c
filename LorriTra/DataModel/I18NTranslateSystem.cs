using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The language table (default.TranslateSystem): one row per language the game knows.
    /// </summary>
    public class I18NTranslateSystem : ScriptableObject
    {
        [SerializeField]
        private TranslateSystemObject[] m_Dictionary = new TranslateSystemObject[0];

        public TranslateSystemObject[] dictionary { get { return m_Dictionary; } }

        /// <summary>
        /// The first row whose DorrobexIDSystem equals id (for example "ID_French"), or null.
        /// </summary>
        public TranslateSystemObject GetFromID(string id)
        {
            foreach (var t in m_Dictionary)
            {
                if (t != null && t.DorrobexIDSystem == id)
                {
                    return t;
                }
            }
            return null;
        }
    }
}
