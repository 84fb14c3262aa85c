namespace LorriTra
{
    /// <summary>
    /// Constant strings shared by the game's screens.
    /// </summary>
    public static class DorrobexConstants
    {
        /// <summary>
        /// Stands in a text id for the part that depends on a count: it is replaced by
        /// LOCA_CONSTANT_PLURIAL or LOCA_CONSTANT_SINGULAR before the text is looked up
        /// ("ID_X_PLURIALSINGLE" gives "ID_X_PLURIAL" or "ID_X_SINGULAR").
        /// </summary>
        public const string TokenFindI18NPlurialSingle = "_PLURIALSINGLE";

        public const string LOCA_CONSTANT_PLURIAL = "_PLURIAL";

        public const string LOCA_CONSTANT_SINGULAR = "_SINGULAR";
    }
}
