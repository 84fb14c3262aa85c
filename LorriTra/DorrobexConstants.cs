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

        /// <summary>
        /// Form field of the save in a support upload.
        /// </summary>
        public const string BackupBinaryFileCodeKey = "backup_file";

        /// <summary>
        /// Form field of the save in a cloud upload.
        /// </summary>
        public const string CloudBinaryFileCodeKey = "cloud_file";

        public const string CloudFileName = "cloud_save";

        public const string BackupCommonFileName = "backup_save";
    }
}
