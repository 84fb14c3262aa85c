using System.IO;
using ProtoBuf;

namespace LorriTra
{
    /// <summary>
    /// Keeps a backup copy of the save: a state worth backing up overrides the backup file, with
    /// the game's log beside it.
    /// </summary>
    public class BackupSaveManager
    {
        private static BackupSaveManager m_Instance = null;

        public static BackupSaveManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new BackupSaveManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Weeks played since the last backup.
        /// </summary>
        public int m_NumberOfWeekSinceBackup = 0;

        /// <summary>
        /// A state is worth backing up once it holds the managed player.
        /// </summary>
        public bool IsSaveValid(DataModel.GameState state)
        {
            return state != null && state.playerProfileDB != null && state.playerProfileDB.player != null && state.playerProfileDB.player.id != null;
        }

        /// <summary>
        /// Writes the state over the backup file of that name (a save id), and the log, when there
        /// is one, beside it (the name with "_log").
        /// </summary>
        public void OverrideBackupWithMockup(DataModel.GameStateLogs.Log logs, DataModel.GameState state, string fileName)
        {
            string path = UserData.GetSavegamePath(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                Serializer.Serialize(stream, state);
            }
            if (logs != null)
            {
                using (FileStream stream = File.Create(UserData.GetSavegamePath(fileName + "_log")))
                {
                    Serializer.Serialize(stream, logs);
                }
            }
        }
    }
}
