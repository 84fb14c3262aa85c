// Stand-in for the Unity engine (UnityEngine.dll): Social, the platform's leaderboards (Google Play Games / Game Center
// behind it). Not Unity's code. No platform is reached: each reported score is recorded in EngineHost.reportedScores
// and the callback answers success.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            EngineHost.reportedScores.Add(new EngineHost.ReportedScore(board, score));
            callback?.Invoke(true);
        }
    }
}
