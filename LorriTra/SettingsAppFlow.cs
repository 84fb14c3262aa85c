using LorriTra._Router;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The settings screen's flow (route /home/settings): it shows the screen and initialises it, and
    /// mutes or unmutes the game's sound effects and music as the screen's toggles ask.
    /// </summary>
    public class SettingsAppFlow : SimplePrefabAppFlow<bool, SettingsAppFlowView>
    {
        [SerializeField]
        private string m_SFXTag = "SFX";

        [SerializeField]
        private string m_MUSICTag = "MUSIC";

        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                // The base dispatch creates m_Instance, so owner and Initialize come after it.
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }

        public void ToggleSounds(bool mute)
        {
            MuteTagged(m_SFXTag, mute);
        }

        public void ToggleMusic(bool mute)
        {
            MuteTagged(m_MUSICTag, mute);
        }

        /// <summary>
        /// Mutes (or unmutes) the AudioSource of every active object with the tag.
        /// </summary>
        private static void MuteTagged(string tag, bool mute)
        {
            foreach (GameObject tagged in GameObject.FindGameObjectsWithTag(tag))
            {
                AudioSource source = tagged.GetComponent<AudioSource>();
                if (source)
                {
                    source.mute = mute;
                }
            }
        }
    }
}
