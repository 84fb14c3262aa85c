// Stand-in for the Unity engine (UnityEngine.dll): CrashReport, the crash reports a device kept from earlier runs. Not Unity's code.
// The host adds them with EngineHost.AddCrashReport; EngineHost.Reset clears them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class CrashReport
    {
        internal static readonly List<CrashReport> s_Reports = new List<CrashReport>();

        public readonly DateTime time;
        public readonly string text;

        internal CrashReport(DateTime time, string text)
        {
            this.time = time;
            this.text = text;
        }

        /// <summary>The kept reports, oldest first (an empty array when there are none).</summary>
        public static CrashReport[] reports => s_Reports.ToArray();

        public static void RemoveAll() => s_Reports.Clear();
    }
}
