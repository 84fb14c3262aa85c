using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra._Sprites
{
    /// <summary>
    /// Sprites by id, as an asset holds them (a list of entries, indexed after loading).
    /// </summary>
    [Serializable]
    public class SpriteDictionary : ISerializationCallbackReceiver
    {
        [Serializable]
        public class _Entry
        {
            public string id;
            public Sprite sprite;
        }

        [SerializeField]
        private _Entry[] m_Entries = new _Entry[0];

        private Dictionary<string, Sprite> m_Sprites = new Dictionary<string, Sprite>();

        /// <summary>
        /// False when the id is unknown or its sprite was unloaded.
        /// </summary>
        public bool TryGetSprite(string id, out Sprite sprite)
        {
            sprite = null;
            return id != null && m_Sprites.TryGetValue(id, out sprite) && sprite != null;
        }

        /// <summary>
        /// Drops the references to the sprites, so unloading unused assets can free them.
        /// </summary>
        public void UnloadSprites()
        {
            foreach (_Entry entry in m_Entries)
            {
                entry.sprite = null;
            }
            m_Sprites.Clear();
        }

        public void OnBeforeSerialize()
        {
        }

        public void OnAfterDeserialize()
        {
            m_Sprites = new Dictionary<string, Sprite>();
            foreach (_Entry entry in m_Entries)
            {
                if (entry != null && !string.IsNullOrEmpty(entry.id))
                {
                    m_Sprites[entry.id] = entry.sprite;
                }
            }
        }
    }
}
