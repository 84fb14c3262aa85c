using System.Collections;
using System.IO;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Downloads the live-ops assets the server names in the game state's segmentation data, on one
    /// object of the scene kept for the whole run.
    /// </summary>
    public class LiveOpsIngameEventsManager : MonoBehaviour
    {
        /// <summary>
        /// Where a download stands; every state but the two terminal ones means still running (or
        /// never started).
        /// </summary>
        public enum LiveOpsIngameEventDownloadState
        {
            None,
            DownloadingPersistentSprites,
            AllDownloadsCompletedSuccess,
            DownloadFailed,
        }

        private static LiveOpsIngameEventsManager m_Instance = null;

        /// <summary>
        /// The asset name of the server asset bundle that holds the persistent sprites.
        /// </summary>
        [SerializeField]
        private string m_PersistentSpritesAssetName = "PersistentSprites";

        private LiveOpsIngameEventDownloadState m_CurrentState = LiveOpsIngameEventDownloadState.None;

        public static LiveOpsIngameEventsManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(LiveOpsIngameEventsManager)) as LiveOpsIngameEventsManager;
                }
                return m_Instance;
            }
        }

        public LiveOpsIngameEventDownloadState currentState
        {
            get
            {
                return m_CurrentState;
            }
        }

        /// <summary>
        /// The folder the downloaded bundles are written to.
        /// </summary>
        public static string bundlesPath
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, "Bundles");
            }
        }

        private void Start()
        {
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Starts downloading the persistent sprites bundle (baseURL + filename of its entry in the
        /// server asset bundles); currentState tells when it ends.
        /// </summary>
        public void DownloadPersistentSprites()
        {
            m_CurrentState = LiveOpsIngameEventDownloadState.DownloadingPersistentSprites;
            StartCoroutine(DownloadPersistentSpritesCoroutine());
        }

        /// <summary>
        /// At boot: the persistent sprites must be downloaded when the live-ops data names their
        /// bundle and it is not on disk.
        /// </summary>
        public void CheckPersistentSprites()
        {
            DataModel.GameState.AssetBundleConfig config = PersistentSpritesConfig();
            PersistentData.Instance.MustDownloadPersistentSprites = config != null && config.filename != string.Empty
                && !File.Exists(Path.Combine(bundlesPath, config.filename));
        }

        private DataModel.GameState.AssetBundleConfig PersistentSpritesConfig()
        {
            if (Game.isAvailable && Game.currentGameState.segmentationData != null)
            {
                return Game.currentGameState.segmentationData.serverAssetBundles.Find(x => x.assetName == m_PersistentSpritesAssetName);
            }
            return null;
        }

        private IEnumerator DownloadPersistentSpritesCoroutine()
        {
            DataModel.GameState.AssetBundleConfig config = PersistentSpritesConfig();
            if (config == null || config.filename == string.Empty)
            {
                Debug.LogError("LiveOpsIngameEventsManager> No persistent sprites bundle in the segmentation data");
                m_CurrentState = LiveOpsIngameEventDownloadState.DownloadFailed;
                yield break;
            }
            WWW www = new WWW(config.baseURL + config.filename);
            yield return www;
            if (www.error != null || www.bytes == null || www.bytes.Length == 0)
            {
                Debug.LogError("LiveOpsIngameEventsManager> Persistent sprites download failed: " + www.error);
                m_CurrentState = LiveOpsIngameEventDownloadState.DownloadFailed;
                yield break;
            }
            Directory.CreateDirectory(bundlesPath);
            File.WriteAllBytes(Path.Combine(bundlesPath, config.filename), www.bytes);
            PersistentData.Instance.MustDownloadPersistentSprites = false;
            m_CurrentState = LiveOpsIngameEventDownloadState.AllDownloadsCompletedSuccess;
        }
    }
}
