using System.IO;
using GooglePlayGames;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The Google cloud save (Google Play Games saved games), on one object of the scene: the save
    /// file stored as a saved game and restored from it after the player confirms.
    /// </summary>
    public class GoogleCloudManager : MonoBehaviour
    {
        private static GoogleCloudManager m_Instance = null;

        /// <summary>
        /// The name of the saved game the save is stored under.
        /// </summary>
        [SerializeField]
        private string m_SavedGameName = "LorriTraSave";

        /// <summary>
        /// The popup that asks whether the game is replaced by the cloud save.
        /// </summary>
        [SerializeField]
        private GameObject m_RestoreConfirmPopup;

        public static GoogleCloudManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(GoogleCloudManager)) as GoogleCloudManager;
                }
                return m_Instance;
            }
        }

        private void Start()
        {
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Saves the game, then stores the save file as the saved game.
        /// </summary>
        public void RequestManualSaveToCloud()
        {
            Game.SaveGameState();
            byte[] bytes = File.ReadAllBytes(UserData.GetSavegamePath(BootGame.savegameId));
            PlayGames.SaveGame(m_SavedGameName, bytes, success =>
            {
                if (!success)
                {
                    Debug.LogError("GoogleCloudManager> Could not save the game to the cloud");
                }
            });
        }

        /// <summary>
        /// Offers to restore the cloud save when there is one.
        /// </summary>
        public void RequestRestoreSaveFromCloudConfirmPopup()
        {
            if (!PlayGames.HasSavedGame(m_SavedGameName))
            {
                Debug.LogWarning("GoogleCloudManager> No cloud save to restore");
                return;
            }
            m_RestoreConfirmPopup.SetActive(true);
        }

        /// <summary>
        /// Answer of the restore popup: the cloud save replaces the local save and is loaded.
        /// </summary>
        public void OnRestoreConfirmed()
        {
            m_RestoreConfirmPopup.SetActive(false);
            PlayGames.LoadGame(m_SavedGameName, (success, bytes) =>
            {
                if (!success)
                {
                    Debug.LogError("GoogleCloudManager> Could not read the cloud save");
                    return;
                }
                string path = UserData.GetSavegamePath(BootGame.savegameId);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, bytes);
                Game.RestoreGameState(path);
            });
        }

        public void OnRestoreCancelled()
        {
            m_RestoreConfirmPopup.SetActive(false);
        }
    }
}
