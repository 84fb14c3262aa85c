using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Debug logging by category: messages go to the log in debug builds only, unless forced.
    /// </summary>
    public static class LogManager
    {
        public static void DebugLog(string message, string category = "Default", bool forceLog = false)
        {
            if (Debug.isDebugBuild || forceLog)
            {
                Debug.Log("[" + category + "] " + message);
            }
        }
    }
}
