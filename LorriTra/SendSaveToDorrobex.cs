/*
 * Records in PlayerPrefs how far boot got and how often the player has sent the save. It uses that
 * record and Unity crash reports to decide whether to offer a save upload. It is a lazily created
 * singleton reached through Instance. Boot code records progress with
 * SetPlayerPrefAsPointAttained, and InitializeThenGetIfNeedSaveSending makes the decision. Uploads
 * go through DorrobexServerManager, and SendMailSilent is a separate path that mails the save.
 */
using UnityEngine;
using System;
using LorriTra;
using LorriTra.Tennis;
using System.IO;

public class SendSaveToDorrobex
{
    private bool m_Initialized = false;

    private static SendSaveToDorrobex m_Instance;

    /// <summary>
    /// Starts at 0 (Boot) in each new instance rather than from PlayerPrefs. The first point above
    /// Boot recorded in a run is therefore written even if a previous run stored a higher one.
    /// </summary>
    private int m_CurrentBestBootPointAchieved = 0;

    private string m_PlayerPrefsExceptionHasBeenThrown = "PLAYER_EXCEPTION_THROWN";
    private string m_PlayerPrefsPointAttained = "PLAYER_BOOT_POINT_ACHIEVED";
    private string m_KeyNumberTimeSentSave = "PLAYER_SENT_SAVE_TIMES";
    private string m_KeyNumberTimeCrahsedSinceSentSave = "PLAYER_SINCE_SENT_SAVE_CRASHED_TIMES";

    public bool CanPlayerSeeButtonOnSettingsToSendSave = false;

    /// <summary>
    /// The integer values 0 to 4 are what PlayerPrefs stores and what the comparison uses, so
    /// reordering the members changes the meaning of stored values.
    /// </summary>
    public enum BootPointAchieved
    {
        Boot,
        BeginningLiveOps,
        EndLiveOps,
        FirstFlowInitialisationBegan,
        FirstFlowInitialisationFinished
    }

    public static SendSaveToDorrobex Instance
    {
        get
        {
            if (m_Instance == null)
            {

                m_Instance = new SendSaveToDorrobex();

            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Stores 1 under the exception key. InitializeThenGetIfNeedSaveSending resets it to 0 on its
    /// first full run.
    /// </summary>
    public void SetPlayerPrefAsExceptionLaunched()
    {


        PlayerPrefs.SetInt(m_PlayerPrefsExceptionHasBeenThrown, 1);
    }


    public void SetPlayerPrefAsPointAttained(BootPointAchieved pointAchieved)
    {
        // Yields the member's integer, for example EndLiveOps gives 2.
        int numberPointAchieved = (int)(BootPointAchieved)Enum.Parse(typeof(BootPointAchieved), pointAchieved.ToString());
        // Only increases are written. Recording BeginningLiveOps after EndLiveOps in the same run
        // leaves 2 stored.
        if (m_CurrentBestBootPointAchieved < numberPointAchieved)
        {
            m_CurrentBestBootPointAchieved = numberPointAchieved;
            PlayerPrefs.SetInt(m_PlayerPrefsPointAttained, m_CurrentBestBootPointAchieved);
        }
    }

    public BootPointAchieved GetPlayerPrefAsPointAttained()
    {
        BootPointAchieved result = BootPointAchieved.Boot;


        if (PlayerPrefs.HasKey(m_PlayerPrefsPointAttained))
        {
            // A stored integer outside 0 to 4 is cast without a check and gives an unnamed enum
            // value.
            result = (BootPointAchieved)PlayerPrefs.GetInt(m_PlayerPrefsPointAttained);


        }
        else
        {
            //If the user hasn't any variable attained, he means it's a player compiled before or the first time player launch the game
            SetPlayerPrefAsPointAttained(BootPointAchieved.FirstFlowInitialisationFinished);

            result = BootPointAchieved.FirstFlowInitialisationFinished;
        }

        return result;
    }

    /// <summary>
    /// A missing save or an invalid game state returns false before m_Initialized is set, so those
    /// checks repeat on later calls. Past them, the first call decides and any later call returns
    /// false. It returns true only when the stored boot point is short of
    /// FirstFlowInitialisationFinished and Unity holds at least one crash report. In either case
    /// the exception flag is cleared.
    /// </summary>
    public bool InitializeThenGetIfNeedSaveSending()
    {
        if (!File.Exists(UserData.GetSavegamePath(BootGame.savegameId)))
        {
            return false;
        }

        if (!GetSaveFromDorrobex.IsFileValidGameState(BootGame.savegameId))
        {
            Debug.LogError("Can't send the save : invalid file " + BootGame.savegameId);
            return false;
        }


        bool result = false;
        if (!m_Initialized)
        {
            m_Initialized = true;
            if (GetPlayerPrefAsPointAttained() == BootPointAchieved.FirstFlowInitialisationFinished)
            {
                result = false;
            }
            else
            {
                if (UnityEngine.CrashReport.reports != null)
                {
                    if (UnityEngine.CrashReport.reports.Length > 0)
                    {
                        Debug.LogError("Crash reports non empty " + UnityEngine.CrashReport.reports.Length);
                        result = true;
                    }
                }
            }

            PlayerPrefs.SetInt(m_PlayerPrefsExceptionHasBeenThrown, 0);

        }

        return result;
    }

    public bool CanPlayerSendSave()
    {
        // The threshold grows with each send. After 0 sends the button needs 2 crashes since the
        // last send, and after 3 sends it needs 5.
        int NumberTimeSaveCrashNeededToDisplayButtonAfterAnError = 2 + NumberTimePlayerSentSave;
        LogManager.DebugLog("Can player send save ?" +
            "\n NumberTimePlayerSentSave=" + NumberTimePlayerSentSave +
            "\n NumberTimeCrahsedSinceSentSave=" + NumberTimeCrahsedSinceSentSave +
            "\n nbTimeCrashNeeded=" + NumberTimeSaveCrashNeededToDisplayButtonAfterAnError, "Default");

        if (NumberTimeSaveCrashNeededToDisplayButtonAfterAnError <= NumberTimeCrahsedSinceSentSave)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reading creates the key with 0 when it is absent, so the getter also writes PlayerPrefs. The
    /// crash counter below behaves the same way.
    /// </summary>
    public int NumberTimePlayerSentSave
    {
        get
        {
            if (!PlayerPrefs.HasKey(m_KeyNumberTimeSentSave))
            {
                PlayerPrefs.SetInt(m_KeyNumberTimeSentSave, 0);
            }

            return PlayerPrefs.GetInt(m_KeyNumberTimeSentSave);
        }
        set
        {
            PlayerPrefs.SetInt(m_KeyNumberTimeSentSave, value);
        }
    }

    public int NumberTimeCrahsedSinceSentSave
    {
        get
        {
            if (!PlayerPrefs.HasKey(m_KeyNumberTimeCrahsedSinceSentSave))
            {
                PlayerPrefs.SetInt(m_KeyNumberTimeCrahsedSinceSentSave, 0);
            }

            return PlayerPrefs.GetInt(m_KeyNumberTimeCrahsedSinceSentSave);
        }
        set
        {
            PlayerPrefs.SetInt(m_KeyNumberTimeCrahsedSinceSentSave, value);
        }
    }


    public void InitSegmentation()
    {
        // Only ever sets the flag to true. A segment id without the marker leaves an earlier true
        // in place.
        if(Game.currentGameState != null && Game.currentGameState.segmentationData != null && Game.currentGameState.segmentationData.segmentId != string.Empty && Game.currentGameState.segmentationData.segmentId.Contains("seg_send_save_btn"))
        {
            Instance.CanPlayerSeeButtonOnSettingsToSendSave = true;
        }
    }

    /// <summary>
    /// Marks the exception flag only for messages of type Exception. All other log types are
    /// ignored.
    /// </summary>
    void CalledWhenLogMessageReceived(string logString, string stackTrace, LogType type)
    {

        if (type == LogType.Exception)
        {
            Debug.LogError("EXCEPTION CATCHED");
            SetPlayerPrefAsExceptionLaunched();
        }

    }


    public void SendSaveToServerCoroutined(DorrobexServerManager.RequestCallback callback)
    {
    
        // Without a save file nothing is uploaded and the callback is never invoked.
        if (File.Exists(UserData.GetSavegamePath(BootGame.savegameId)))
        {

            DorrobexServerManager.Instance.StartCoroutineUploadSaveFile(UserData.GetSavegamePath(BootGame.savegameId),callback, DorrobexServerManager.UploadSaveRequestCode.upload_game_save, DorrobexConstants.BackupBinaryFileCodeKey);

        }
        else
        {
            Debug.LogError("No save !");
        }
    }
    /// <summary>
    /// Returns the success flag unchanged. The catch covers an exception thrown while logging
    /// result.text on failure.
    /// </summary>
    bool UploadFileCallback(WWW result, bool success, string errorContent)
    {
        try
        {
            if (success)
            {
            }
            else
            {
                Debug.LogError("UploadFileCallback> ERROR " + result.text);
            }

            return success;
        }
        catch (Exception ex)
        {
            Debug.LogError("UploadFileCallback> FAIL. Exception when retrieving & parsing server data. " + ex);

            LogManager.DebugLog("UploadFileCallback> FAIL. Exception when retrieving & parsing server data. " + ex, "DorrobexServer");

            return success;
        }
    }

    public bool IsValidEmail(string mail)
    {
        try
        {
            // Accepts any text containing both an @ and a dot anywhere, so "a.b@c" passes. A null
            // string throws inside Contains, and the catch turns that into false.
            if(mail.Contains("@") && mail.Contains("."))
            {
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }

    public static void SendMailAdressToDorrobex(string mailAdress)
    {
        DorrobexServerManager.Instance.SendUserMail(mailAdress);
    }

    public static string Mail_Sender = "save-sender@mailer.example";

    // The sender's password is not kept in the client: it comes from the setting LORRITRA_MAIL_SENDER_PASSWORD.
    public static string Password_Sender = Environment.GetEnvironmentVariable("LORRITRA_MAIL_SENDER_PASSWORD");

    public static string Mail_Receiver = "save-receiver@support.example";



    /// <summary>
    /// Builds a mail from the fixed sender to the fixed receiver and, when asked and the file
    /// exists, attaches the save. It sends the mail synchronously over SMTP on port 587 with SSL,
    /// using the sender address and the password from the environment. Any exception is caught and
    /// only logged, so the caller gets no result.
    /// </summary>
    public static void SendMailSilent(bool addSaveToMail = false)
    {
        try
        {
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

            mail.From = new System.Net.Mail.MailAddress(Mail_Sender);
            mail.To.Add(Mail_Receiver);

            mail.Subject = "Test Mail send save to dorrobex";
            mail.Body = "mail with attachment";

            if (addSaveToMail)
            {

                string path = UserData.GetSavegamePath(BootGame.savegameId);
                if (File.Exists(path)) 
                {



                    System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(path);

                    mail.Attachments.Add(attachment);
                }
            }

            System.Net.Mail.SmtpClient smtpServer = new System.Net.Mail.SmtpClient("smtp.gmail.com");
            smtpServer.Port = 587;
            smtpServer.UseDefaultCredentials = false;
            smtpServer.Credentials = new System.Net.NetworkCredential(Mail_Sender, Password_Sender) as System.Net.ICredentialsByHost;
            smtpServer.EnableSsl = true;

            smtpServer.Send(mail);
        }
        catch(Exception ex)
        {
            Debug.LogError("Can't send mail " + ex);

        }
    }

}
