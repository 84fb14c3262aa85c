using System;

namespace LorriTra
{
    /// <summary>
    /// The mailing-list block of the settings screen: its text ids, its icon's sprite id, and the
    /// text ids whose translations are the mailing list's and the privacy policy's URLs.
    /// </summary>
    [Serializable]
    public class SettingsBlocksMailingList
    {
        public string TitleId = "";
        public string SubitleId = "";
        public string ButtonTextId = "";
        public string iconId = "";
        public string URLMailingList = "";
        public string URLPrivacy = "";
    }
}
