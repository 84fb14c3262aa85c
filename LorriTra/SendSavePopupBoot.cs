/*
 * Runs the popup shown at boot that offers to upload the game save. BootInitialize activates it,
 * sends analytics, stores the action to run afterwards and prepares the ErrorSendSave child. That
 * child's dismiss callbacks hide the popup and call BootInitialize again. Animator triggers move
 * the popup between its steps. StartUploading asks SendSaveToDorrobex to upload, and Update polls
 * the shared progress value each frame until it equals 1. OnEnd hides the popup and runs the
 * stored action.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;

public class SendSavePopupBoot : MonoBehaviour
{
    [SerializeField]
    private InputField m_InputEmail;
    [SerializeField]
    private Image m_UploadingSave;

    /// <summary>
    /// Stays set across restarts. The dismiss handlers pass it back into BootInitialize, and a null
    /// argument there leaves it unchanged.
    /// </summary>
    System.Action m_ToDoAfter;

    private bool m_UploadStarted = false;

    [SerializeField]
    private LorriTra.UI.UILimitedListNoData m_ErrorPopupParent;

    [SerializeField]
    private Text m_MailDisplay;

    private bool m_MailCorrectlyEntered = false;

    private string m_CurrentMailInputed = string.Empty;

    void Update()
    {
        if (m_UploadStarted)
        {
            m_UploadingSave.fillAmount = DorrobexServerManager.Instance.m_ProgressUploading;

            // Completion is detected only when progress is exactly 1. Then the shared progress is
            // reset, the success step is shown, the sent count goes up and the crash count since
            // the last send returns to 0. In CanPlayerSendSave this raises the crash threshold by
            // one.
            if (DorrobexServerManager.Instance.m_ProgressUploading == 1)
            {
                DorrobexServerManager.Instance.m_ProgressUploading = 0;
                m_UploadStarted = false;
                GetComponent<Animator>().SetTrigger("Show3");
                SendSaveToDorrobex.Instance.NumberTimePlayerSentSave++;
                SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave = 0;

            }
        }
    }

    public void OnDismissPopupNoConnexion()
    {
        SetInactive();
        BootInitialize(m_ToDoAfter);
    }

    public void OnDismissPopupTransferFailed()
    {
        SetInactive();
        BootInitialize(m_ToDoAfter);
    }


    public void BootInitialize(System.Action toDoAfter)
    {
        m_MailCorrectlyEntered = false;
        // InputValid starts true, so the empty field is not shown as an error.
        GetComponent<Animator>().SetBool("InputValid", true);
        string saveType = "1stLoading";
        AppAnalytics.gameSaveUploadPopupDisplayed(saveType, PersistentData.Instance.m_AdvertisingIdModified,true);
        AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.gameSaveUploadPopup_Loading);

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (toDoAfter != null)
        {
            m_ToDoAfter = toDoAfter;
        }

        GetComponent<Animator>().SetTrigger("Show1");

        if (!m_ErrorPopupParent.gameObject.activeSelf)
        {
            m_ErrorPopupParent.gameObject.SetActive(true);
        }

        ErrorSendSave error = m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>();
        // Both dismiss callbacks hide this popup and rerun BootInitialize with the stored action,
        // which shows the first step again.
        error.Init(() => this.OnDismissPopupNoConnexion(), () => this.OnDismissPopupTransferFailed(), null, null, "You need to be connected to the internet to send us your game save", saveType,false, true);
    }

    internal void SetInactive()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    internal void SetActive()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }



    public void OnEnd()
    {
        SetInactive();
        if (m_ToDoAfter != null)
        {
            m_ToDoAfter.Invoke();
        }
    }

    public void StartUploading()
    {
        m_UploadStarted = true;
        // The upload result is delivered to the ErrorSendSave child's handler. This class only
        // follows the progress value in Update.
        SendSaveToDorrobex.Instance.SendSaveToServerCoroutined(m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().SetStateAfterCallbackSendSave);

    }

    public void OnClickButtonSendSave()
    {
        // Progress is zeroed before the upload step appears, so the bar does not start from the
        // value of a finished earlier upload.
        DorrobexServerManager.Instance.m_ProgressUploading = 0;
        m_UploadingSave.fillAmount = 0;
        AppAnalytics.gameSaveUploadStarted("1stLoading", PersistentData.Instance.m_AdvertisingIdModified);
        GetComponent<Animator>().SetTrigger("Show2");

    }

    public void OnClickButtonLater()
    {
        GetComponent<Animator>().SetTrigger("Dismiss1");
    }

    public void OnClickButtonSend()
    {
        // Every press with a valid address sends it again. The display text and the MailEntered
        // trigger change only on the first valid press.
        if (SendSaveToDorrobex.Instance.IsValidEmail(m_CurrentMailInputed))
        {
            SendSaveToDorrobex.SendMailAdressToDorrobex(m_CurrentMailInputed);

            if (!m_MailCorrectlyEntered)
            {

                m_MailCorrectlyEntered = true;
                m_MailDisplay.text = m_CurrentMailInputed;
                GetComponent<Animator>().SetTrigger("MailEntered");
            }
        }
    }

    public void OnClickButtonEnd()
    {
        GetComponent<Animator>().SetTrigger("Hide");
    }

    public void OnInputChanged()
    {
        m_CurrentMailInputed = m_InputEmail.text;

        // An empty field counts as valid, so the error state appears only once the text lacks an @
        // or a dot.
        if(SendSaveToDorrobex.Instance.IsValidEmail(m_CurrentMailInputed) || m_CurrentMailInputed == string.Empty)
        {

            GetComponent<Animator>().SetBool("InputValid", true);
        }
        else
        {
            GetComponent<Animator>().SetBool("InputValid", false);
        }
    }
}
