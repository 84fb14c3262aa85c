namespace LorriTra
{
    /// <summary>
    /// Names of the files sent to and kept from the game's server.
    /// </summary>
    public static class DorrobexConstants
    {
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
