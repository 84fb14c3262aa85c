using System;
using System.IO;
using UnityEngine;
using LorriTra;

/// <summary>
/// Created on first use of Instance. A save that support placed on the server for this device: its
/// URL is asked for, then the save is downloaded in place of the local one, each step acknowledged to
/// the server. Its state lives only for the session.
/// </summary>
public class GetSaveFromDorrobex
{
    private static GetSaveFromDorrobex m_Instance;

    private string m_FileUrl = string.Empty;

    public bool WorldMapNotificationShouldAppear { get; set; }

    public bool SettingsNotificationShouldAppear { get; set; }

    public static GetSaveFromDorrobex Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new GetSaveFromDorrobex();
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Only players whose segment id contains "seg_get_save_btn" are offered to get a save.
    /// </summary>
    public bool CanPlayerSeeSettingsToGetSaveSegmentation
    {
        get
        {
            return Game.currentGameState != null && Game.currentGameState.segmentationData != null && !string.IsNullOrEmpty(Game.currentGameState.segmentationData.segmentId) && Game.currentGameState.segmentationData.segmentId.Contains("seg_get_save_btn");
        }
    }

    /// <summary>
    /// Whether the save file of that id reads as a game state with a player.
    /// </summary>
    public static bool IsFileValidGameState(string savegameId)
    {
        try
        {
            LorriTra.DataModel.GameState state = Game.LoadGameState(UserData.GetSavegamePath(savegameId));
            return state != null && state.playerProfileDB != null && state.playerProfileDB.player != null;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool HasPlayerAFileToDownload()
    {
        return !string.IsNullOrEmpty(m_FileUrl);
    }

    /// <summary>
    /// Asks the server for the URL of a save placed for this device; when there is one, the settings
    /// and the world map notify it. then is called in every case.
    /// </summary>
    public void GetURLForSettingsThenCall(Action then)
    {
        DorrobexServerManager.Instance.GetSaveFileURL((result, success, content) =>
        {
            if (success)
            {
                m_FileUrl = DorrobexServerManager.GetResponseContent(result.text)["content"] as string;
                WorldMapNotificationShouldAppear = true;
                SettingsNotificationShouldAppear = true;
            }
            if (then != null)
            {
                then();
            }
        });
    }

    /// <summary>
    /// Downloads the save (acknowledged as downloaded) and, when it reads as a game state, puts it in
    /// place of the local save (acknowledged as used) and loads it as the running game. done gets
    /// whether the save was replaced.
    /// </summary>
    public void DownloadSaveThenCall(Action<bool> done)
    {
        DorrobexServerManager.Instance.DownloadSaveFile((result, success, content) =>
        {
            bool replaced = false;
            if (success)
            {
                DorrobexServerManager.Instance.SendServerSaveIsDownloaded();
                string downloadId = BootGame.savegameId + "_download";
                File.WriteAllBytes(UserData.GetSavegamePath(downloadId), result.bytes);
                if (IsFileValidGameState(downloadId))
                {
                    File.Copy(UserData.GetSavegamePath(downloadId), UserData.GetSavegamePath(BootGame.savegameId), true);
                    Game.RestoreGameState(UserData.GetSavegamePath(BootGame.savegameId));
                    DorrobexServerManager.Instance.SendServerSaveIsUsed();
                    m_FileUrl = string.Empty;
                    WorldMapNotificationShouldAppear = false;
                    SettingsNotificationShouldAppear = false;
                    replaced = true;
                }
                else
                {
                    Debug.LogError("GetSaveFromDorrobex> The downloaded save is not a valid game state");
                }
                File.Delete(UserData.GetSavegamePath(downloadId));
            }
            if (done != null)
            {
                done(replaced);
            }
        }, null, m_FileUrl, DorrobexServerManager.DownloadSaveRequestCode.download_game_save);
    }
}
