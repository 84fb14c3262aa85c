using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra._Audio
{
    /// <summary>
    /// Sounds by id, as an asset holds them; each entry is a music or a sound effect (ambiances
    /// count as sound effects).
    /// </summary>
    [Serializable]
    public class AudioDictionary : ISerializationCallbackReceiver
    {
        [Serializable]
        public class _Entry
        {
            public string id;
            public AudioClip clip;
            public bool music;
        }

        [SerializeField]
        private _Entry[] m_Entries = new _Entry[0];

        private Dictionary<string, _Entry> m_EntriesDict = new Dictionary<string, _Entry>();

        /// <summary>
        /// False when the id is unknown or its clip was unloaded.
        /// </summary>
        public bool TryGetEntry(string id, out _Entry entry)
        {
            entry = null;
            return id != null && m_EntriesDict.TryGetValue(id, out entry) && entry.clip != null;
        }

        /// <summary>
        /// Drops the references to the clips, so unloading unused assets can free them.
        /// </summary>
        public void UnloadAudios()
        {
            foreach (_Entry entry in m_Entries)
            {
                entry.clip = null;
            }
            m_EntriesDict.Clear();
        }

        public void OnBeforeSerialize()
        {
        }

        public void OnAfterDeserialize()
        {
            m_EntriesDict = new Dictionary<string, _Entry>();
            foreach (_Entry entry in m_Entries)
            {
                if (entry != null && !string.IsNullOrEmpty(entry.id))
                {
                    m_EntriesDict[entry.id] = entry;
                }
            }
        }
    }
}
