using System;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One row of the language table (I18NTranslateSystem). IDSystem is a SystemLanguage name
    /// ("French"), IDDorrobex the dictionary language ("fr"), DorrobexIDSystem the saved id
    /// ("ID_French"), CultureInfo the file culture ("fr-FR"), Position the 1-based picker slot
    /// (0 or less: hidden), Translation the shown name and IDFlag the flag id.
    /// </summary>
    [Serializable]
    public class TranslateSystemObject
    {
        public string IDSystem;
        public string IDDorrobex;
        public string DorrobexIDSystem;
        public string CultureInfo;
        public int Position;
        public string Translation;
        public string IDFlag;
    }
}
