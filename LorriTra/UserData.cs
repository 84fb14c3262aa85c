using System.IO;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Where the player's files live on the device.
    /// </summary>
    public static class UserData
    {
        public static string GetSavegamePath(string savegameId)
        {
            return Path.Combine(Application.persistentDataPath, savegameId + ".sav");
        }
    }
}
