/*
 * Plays sounds by looking up an id across the loaded dictionaries, searched in load order, then
 * routing the entry's clip to one of two lazily created audio sources that persist across scene
 * loads. Each source holds one clip at a time, so a new sound on a source replaces the one before.
 * The pause and resume helpers act on a whole source at once.
 */
using System.Collections.Generic;
using LorriTra._Audio;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Plays sounds by id from the loaded audio dictionaries: musics on one AudioSource tagged
    /// "MUSIC", sound effects and ambiances on one tagged "SFX" (the tags the settings mute).
    /// </summary>
    public static class Audio
    {
        private const string k_MusicTag = "MUSIC";
        private const string k_SFXTag = "SFX";

        private static readonly List<AudioDictionary> s_Dictionaries = new List<AudioDictionary>();
        private static AudioSource s_MusicSource;
        private static AudioSource s_SFXSource;

        /// <summary>
        /// Null and repeated loads are ignored, so each dictionary appears once and keeps its first
        /// position in the search order.
        /// </summary>
        public static void LoadDictionary(AudioDictionary dictionary)
        {
            if (dictionary != null && !s_Dictionaries.Contains(dictionary))
            {
                s_Dictionaries.Add(dictionary);
            }
        }

        public static void UnloadDictionary(AudioDictionary dictionary)
        {
            s_Dictionaries.Remove(dictionary);
        }

        /// <summary>
        /// Plays the sound of id on its source; an unknown id only logs a warning.
        /// </summary>
        public static void Play(string id)
        {
            AudioDictionary._Entry entry = null;
            // The first dictionary holding the id wins, so an id defined in two dictionaries plays
            // from the one loaded earlier.
            foreach (AudioDictionary dictionary in s_Dictionaries)
            {
                if (dictionary.TryGetEntry(id, out entry))
                {
                    break;
                }
            }
            if (entry == null || entry.clip == null)
            {
                Debug.LogWarning("Audio> No sound for id " + id);
                return;
            }
            AudioSource source = entry.music ? musicSource : sfxSource;
            // Swapping the clip and calling Play restarts the source with the new sound. Two sound
            // effects in a row leave only the second one playing.
            source.clip = entry.clip;
            source.Play();
        }

        public static void PauseImmediatlyAllMusics()
        {
            musicSource.Pause();
        }

        public static void ResumeImmediatlyAllMusics()
        {
            musicSource.UnPause();
        }

        public static void PauseImmediatlyAllSFXAmbiance()
        {
            sfxSource.Pause();
        }

        public static void ResumeImmediatlyAllSFXAmbiance()
        {
            sfxSource.UnPause();
        }

        private static AudioSource musicSource
        {
            // The source is created on first use, even by a pause call. Unity's null check also
            // treats a destroyed object as null, so a lost source is rebuilt.
            get { return s_MusicSource != null ? s_MusicSource : s_MusicSource = CreateSource("Audio Music", k_MusicTag); }
        }

        private static AudioSource sfxSource
        {
            get { return s_SFXSource != null ? s_SFXSource : s_SFXSource = CreateSource("Audio SFX", k_SFXTag); }
        }

        private static AudioSource CreateSource(string name, string tag)
        {
            GameObject gameObject = new GameObject(name);
            gameObject.tag = tag;
            Object.DontDestroyOnLoad(gameObject);
            return gameObject.AddComponent<AudioSource>();
        }
    }
}
