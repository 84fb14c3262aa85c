using System.Collections.Generic;
using LorriTra._Sprites;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Finds sprites by id in the loaded sprite dictionaries.
    /// </summary>
    public static class Sprites
    {
        private static readonly List<SpriteDictionary> s_Dictionaries = new List<SpriteDictionary>();

        /// <summary>
        /// Adds a dictionary to the search. With searchFirst it is searched before the ones
        /// loaded earlier, otherwise after them. Loading a dictionary twice keeps it once.
        /// </summary>
        public static void LoadDictionary(SpriteDictionary dictionary, bool searchFirst)
        {
            if (dictionary == null || s_Dictionaries.Contains(dictionary))
            {
                return;
            }
            if (searchFirst)
            {
                s_Dictionaries.Insert(0, dictionary);
            }
            else
            {
                s_Dictionaries.Add(dictionary);
            }
        }

        public static void UnloadDictionary(SpriteDictionary dictionary)
        {
            s_Dictionaries.Remove(dictionary);
        }

        public static bool HasSprite(string id)
        {
            Sprite sprite;
            return TryGetSprite(id, out sprite);
        }

        /// <summary>
        /// The sprite of id, or null (with a warning) when no loaded dictionary has it.
        /// </summary>
        public static Sprite GetSprite(string id)
        {
            Sprite sprite;
            if (!TryGetSprite(id, out sprite))
            {
                Debug.LogWarning("Sprites> No sprite for id " + id);
            }
            return sprite;
        }

        private static bool TryGetSprite(string id, out Sprite sprite)
        {
            foreach (SpriteDictionary dictionary in s_Dictionaries)
            {
                if (dictionary.TryGetSprite(id, out sprite))
                {
                    return true;
                }
            }
            sprite = null;
            return false;
        }
    }
}
