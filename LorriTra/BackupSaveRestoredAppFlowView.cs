/*
 * Populates a popup after a backup save is restored, showing player, season, week, career and the
 * last backup time from the current game state. Exit routes home and can switch between two
 * animator-driven sub-panels.
 */
using LorriTra.Home;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;


namespace LorriTra
{
    public class BackupSaveRestoredAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField] private PlayerLineView m_PlayerDisplay;
        [SerializeField] private SeasonTimeOneLineView m_SeasonDisplay;
        [SerializeField] private CareerOneLineView m_CareerDisplay;
        [SerializeField] private LorriTra.UI.SaveInfoBackupDateView m_TextLastDateBackup;

        /// <summary>
        /// Marks the popup as shown. Each display is optional and is filled only if it is assigned
        /// in the inspector.
        /// </summary>
        internal void Initialize()
        {
            PersistentData.Instance.BackupPopupShown = true;
            if (m_PlayerDisplay != null)
            {
                m_PlayerDisplay.value = Game.currentGameState.playerProfileDB.player;
            }
            if (m_SeasonDisplay != null)
            {
                m_SeasonDisplay.seasonNumber = Game.currentGameState.currentSeason;
                m_SeasonDisplay.weekNumber   = Game.currentGameState.currentWeek;
            }
            if (m_CareerDisplay != null)
            {
                m_CareerDisplay.careerNumber = Game.currentGameState.currentCareer;
            }
            if (m_TextLastDateBackup != null)
            {
                // The edition timestamp is treated as Unix seconds and converted to a date for
                // display.
                m_TextLastDateBackup.value = Util.UnixTimeStampToDateTime(Game.currentGameState.operationStatus.editionTimestamp);
            }
        }

        public void ClickOnContactUs()
        {
            HelpshiftManager.Instance.ContactUs();
        }

        public void Exit()
        {
            // Clears both the pending and shown flags before leaving.
            PersistentData.Instance.BackupPopupToShow = false;
            PersistentData.Instance.BackupPopupShown = false;
            DismissView();
            LorriTra.Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
        }

        public void OnClickGoToPopupX(int popupToGo)
        {
            // Both triggers are reset first so a pending trigger from an earlier click cannot also
            // fire; values other than 1 or 2 only clear them.
            GetComponent<Animator>().ResetTrigger("ShowPopup1");
            GetComponent<Animator>().ResetTrigger("ShowPopup2");
            switch (popupToGo)
            {
                case 1:
                    GetComponent<Animator>().SetTrigger("ShowPopup1");
                    break;
                case 2:
                    GetComponent<Animator>().SetTrigger("ShowPopup2");
                    break;
                default:
                    break;
            }
        }
    }
}
