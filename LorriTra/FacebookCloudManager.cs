using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The Facebook cloud save, on one object of the scene: the game uploaded to the server under the
    /// signed-in player's account and restored from it, through DorrobexServerManager's cloud calls.
    /// </summary>
    public class FacebookCloudManager : MonoBehaviour
    {
        private static FacebookCloudManager m_Instance = null;

        /// <summary>
        /// The popup that asks whether the game is saved to the cloud automatically.
        /// </summary>
        [SerializeField]
        private GameObject m_AutoSavePopup;

        /// <summary>
        /// The popup that offers to replace the game by the cloud save.
        /// </summary>
        [SerializeField]
        private GameObject m_RestoreConfirmPopup;

        /// <summary>
        /// Seconds between two automatic uploads.
        /// </summary>
        [SerializeField]
        private float m_UploadCooldown = 300f;

        private double m_LastUploadTime = 0;
        private CloudInfoBase m_CloudInfo;

        /// <summary>
        /// The scene's instance; null when the scene has none.
        /// </summary>
        public static FacebookCloudManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(FacebookCloudManager)) as FacebookCloudManager;
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// What the server told of the cloud save at the last read; null when there is none.
        /// </summary>
        public CloudInfoBase cloudInfo
        {
            get
            {
                return m_CloudInfo;
            }
        }

        /// <summary>
        /// Reads the cloud save's metadata; when there is a cloud save and displayRestorePopup, offers
        /// to restore it.
        /// </summary>
        public void AutoRestoreReadData(bool displayRestorePopup)
        {
            DorrobexServerManager.Instance.GetFacebookCloudData((success, content, cloudInfoBase) =>
            {
                m_CloudInfo = success ? cloudInfoBase : null;
                if (m_CloudInfo != null && displayRestorePopup)
                {
                    m_RestoreConfirmPopup.SetActive(true);
                }
            });
        }

        /// <summary>
        /// The next automatic upload goes at once.
        /// </summary>
        public void ResetUploadCooldown()
        {
            m_LastUploadTime = 0;
        }

        public void DisplayAutoSavePopup()
        {
            m_AutoSavePopup.SetActive(true);
        }

        /// <summary>
        /// Answer of the auto-save popup: automatic uploads on or off (saved).
        /// </summary>
        public void OnAutoSaveChosen(bool autoSave)
        {
            m_AutoSavePopup.SetActive(false);
            Game.currentGameState.socialInfo.facebookCloudAutoSave = autoSave;
            Game.SaveGameState();
        }

        /// <summary>
        /// Saves the game and uploads the save. An automatic request uploads only while auto-save is on
        /// and the cooldown since the last upload has passed.
        /// </summary>
        public void RequestManualSaveToCloud(bool automatic)
        {
            if (automatic && (!Game.currentGameState.socialInfo.facebookCloudAutoSave || Timestamp.Now < m_LastUploadTime + m_UploadCooldown))
            {
                return;
            }
            m_LastUploadTime = Timestamp.Now;
            Game.SaveGameState();
            DorrobexServerManager.Instance.SendFacebookCloudData(OnCloudDataSent);
        }

        private void OnCloudDataSent(bool success, string content)
        {
            if (!success)
            {
                // A failed upload leaves no cooldown behind.
                m_LastUploadTime = 0;
                Debug.LogError("FacebookCloudManager> Upload failed: " + content);
            }
        }

        /// <summary>
        /// Offers to restore the cloud save: an automatic request uses the metadata already read, any
        /// other reads it first.
        /// </summary>
        public void RequestRestoreSaveFromCloudConfirmPopup(bool automatic)
        {
            if (!automatic)
            {
                AutoRestoreReadData(true);
            }
            else if (m_CloudInfo != null)
            {
                m_RestoreConfirmPopup.SetActive(true);
            }
        }

        /// <summary>
        /// Answer of the restore popup: the cloud save is downloaded in place of the local one.
        /// </summary>
        public void OnRestoreConfirmed()
        {
            m_RestoreConfirmPopup.SetActive(false);
            DorrobexServerManager.Instance.DownloadAndRestoreCloudSaveData(m_CloudInfo.CloudFileUrl);
        }

        public void OnRestoreCancelled()
        {
            m_RestoreConfirmPopup.SetActive(false);
        }
    }
}
