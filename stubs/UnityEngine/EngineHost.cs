// Stand-in for the Unity engine (UnityEngine.dll): the host's controls (settings, frame loop, captured output). Not Unity API, not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>What a test host uses to drive the stand-in engine.</summary>
    public static class EngineHost
    {
        static readonly List<string> s_Logs = new List<string>();

        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-stand-in", "persistent");
        public static string resourcesRoot { get; set; } = Path.Combine(Path.GetTempPath(), "unity-stand-in", "Resources");
        public static string dataPath { get; set; } = AppContext.BaseDirectory;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static bool isDebugBuild { get; set; }
        public static string deviceUniqueIdentifier { get; set; } = "stand-in-device";
        public static string version { get; set; } = "1.0";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Mouse buttons held down (Input.GetMouseButton) and the touch count.</summary>
        public static HashSet<int> mouseButtons { get; } = new HashSet<int>();
        public static int touchCount { get; set; }

        /// <summary>GUI.Button answers guiButtonPressed and records its label in guiButtons.</summary>
        public static bool guiButtonPressed { get; set; }
        public static List<string> guiButtons { get; } = new List<string>();

        /// <summary>
        /// Where WWW sends http(s) requests: "https://host/path?q" goes to serverBaseUrl + "/host/path?q" (a stand-in
        /// server on this machine). null (the default): every http(s) request fails with an error, no network touched.
        /// </summary>
        public static string serverBaseUrl { get; set; }

        /// <summary>Adds a crash report as one kept from an earlier run (UnityEngine.CrashReport.reports).</summary>
        public static void AddCrashReport(DateTime time, string text) => CrashReport.s_Reports.Add(new CrashReport(time, text));

        /// <summary>A score reported to a leaderboard (Social.ReportScore).</summary>
        public readonly struct ReportedScore
        {
            public readonly string board;
            public readonly long score;
            public ReportedScore(string board, long score) { this.board = board; this.score = score; }
        }

        /// <summary>The scores reported to leaderboards, oldest first.</summary>
        public static List<ReportedScore> reportedScores { get; } = new List<ReportedScore>();

        public static IReadOnlyList<string> logs => s_Logs;
        public static List<string> openedUrls { get; } = new List<string>();
        public static bool quitRequested { get; set; }

        /// <summary>Forgets all objects (no messages), coroutines, logs and caches; restores default settings; time 0.</summary>
        public static void Reset(string persistentDataPath, string resourcesRoot)
        {
            Engine.Reset();
            Scheduler.Clear();
            AsyncOperation.Clear();
            Time.Reset();
            lock (s_Logs) s_Logs.Clear();
            openedUrls.Clear();
            reportedScores.Clear();
            serverBaseUrl = null;
            CrashReport.s_Reports.Clear();
            guiButtons.Clear();
            mouseButtons.Clear();
            Resources.ClearCache();
            SceneManager.s_Builders.Clear();
            EngineHost.persistentDataPath = persistentDataPath;
            EngineHost.resourcesRoot = resourcesRoot;
            dataPath = AppContext.BaseDirectory;
            platform = RuntimePlatform.Android;
            systemLanguage = SystemLanguage.English;
            isDebugBuild = guiButtonPressed = quitRequested = false;
            deviceUniqueIdentifier = "stand-in-device";
            version = "1.0";
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            touchCount = 0;
            Screen.orientation = ScreenOrientation.Portrait;
            Application.targetFrameRate = -1;
            Profiler.enabled = Profiler.enableBinaryLog = false;
            Profiler.logFile = null;
            Directory.CreateDirectory(persistentDataPath);
            PlayerPrefs.Load();
        }

        public static void RunFrames(int count, float deltaTime = 1f / 30f)
        {
            for (int i = 0; i < count; i++) Engine.RunFrame(deltaTime);
        }

        /// <summary>Runs frames until done() is true (checked before each frame); returns the number of frames run.</summary>
        public static int RunUntil(Func<bool> done, int maxFrames = 2000, float deltaTime = 1f / 30f)
        {
            int frames = 0;
            while (frames < maxFrames && !done())
            {
                Engine.RunFrame(deltaTime);
                frames++;
            }
            return frames;
        }

        /// <summary>Runs builder with messages held back, then sends Awake/OnEnable in script order (as a scene load does).</summary>
        public static void Build(Action builder)
        {
            Engine.Suspend();
            try { builder(); }
            finally { Engine.Resume(); }
        }

        /// <summary>The builder runs (inside Build) when SceneManager.LoadSceneAsync(name) completes.</summary>
        public static void RegisterScene(string name, Action builder) => SceneManager.s_Builders[name] = builder;

        public static void SendApplicationFocus(bool focus) => Engine.Broadcast("OnApplicationFocus", focus);

        public static void RunOnGUI() => Engine.Broadcast("OnGUI");

        internal static void AddLog(string kind, object message, Exception exception = null)
        {
            string entry = kind + ": " + (message?.ToString() ?? "Null");
            lock (s_Logs) s_Logs.Add(entry);
            if (Environment.GetEnvironmentVariable("UNITY_STUB_ECHO") == "1")
                Console.Error.WriteLine(exception is null ? entry : entry + Environment.NewLine + exception);
        }
    }
}
