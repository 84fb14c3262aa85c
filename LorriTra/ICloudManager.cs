/*
 * Manages the scene's cloud-save popups and the start-of-app choice between a new career and a
 * restored one. The static accessor finds the single scene instance and runs Initialize on first
 * access, so the popups are hidden even when a caller arrives before Start. Both start-app
 * handlers close the restore popup. The new-career handler then flags start-app loading as done,
 * while the restore handler records the restoration state in PersistentData and shows the black
 * filter.
 */
using UnityEngine;

namespace LorriTra
{
    public class ICloudManager : MonoBehaviour
    {
        private static ICloudManager m_Instance = null;
        private bool m_Initialized = false;
        private bool m_Registered = false;


        [SerializeField]
        private BaseAnimatorAppFlowView m_BlackFilter;
        [SerializeField]
        private CloudInfoPopup m_CloudInfoPopup;
        [SerializeField]
        private BaseAnimatorAppFlowView m_CloudStartAppRestorePopup;
        [SerializeField]
        private CloudFirstLoadingPopup m_CloudFirstLoadingPopup;

        private bool m_StartAppLoadingDone = false;

        public static ICloudManager Instance
        {
            get
            {
                // Searches the scene once and caches the result. When no instance exists it logs a
                // warning and returns null, so callers must check for null.
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(ICloudManager)) as ICloudManager;
                    if (m_Instance == null)
                    {
                        Debug.LogWarning("ICloudManager> Cannot access ICloudManager, Not created yet.");
                        return null;
                    }
                }
                if (m_Instance != null)
                {
                    // Initialize can run here and again from Start. A second run only re-hides
                    // views that are already hidden.
                    if (!m_Instance.m_Initialized)
                    {
                        m_Instance.Initialize();
                    }
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Only the new-career handler sets this to true. The restore path leaves it false.
        /// </summary>
        public bool StartAppLoadingDone
        {
            get
            {
                return m_StartAppLoadingDone;
            }
        }


        // Use this for initialization
        void Start()
        {
            Initialize();
        }

        private void Initialize()
        {
            m_Initialized = true;

            // Each view is deactivated only when it is assigned and currently active, so empty
            // inspector fields are tolerated here. DisplayBlackFilter and the start-app handlers
            // use their fields directly.
            if (m_BlackFilter != null)
            {
                if (m_BlackFilter.gameObject.activeSelf)
                {
                    m_BlackFilter.gameObject.SetActive(false);
                }
            }
            if (m_CloudInfoPopup != null)
            {
                if (m_CloudInfoPopup.gameObject.activeSelf)
                {
                    m_CloudInfoPopup.gameObject.SetActive(false);
                }
            }
            if (m_CloudStartAppRestorePopup != null)
            {
                if (m_CloudStartAppRestorePopup.gameObject.activeSelf)
                {
                    m_CloudStartAppRestorePopup.gameObject.SetActive(false);
                }
            }
        }

        public bool IsCloudSaveOlder()
        {
            return true;
        }

        public void DisplayBlackFilter()
        {
            m_BlackFilter.Show();
        }

        public void OnStartAppNewCareerRequested()
        {
            m_CloudStartAppRestorePopup.DismissView();
            m_StartAppLoadingDone = true;
        }

        /// <summary>
        /// Unlike the new-career path, this leaves StartAppLoadingDone false and hands the
        /// restoration state to PersistentData.
        /// </summary>
        public void OnStartAppRestoreCareerRequested()
        {
            m_CloudStartAppRestorePopup.DismissView();

            // set cloud state to start app restoration state
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.StartAppRestoration;

            // display black filter
            DisplayBlackFilter();
        }



    }
}
