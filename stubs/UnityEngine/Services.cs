// Stand-in for the Unity engine (UnityEngine.dll): Debug, Application, SystemInfo, Screen, Input, Time, GUI and Profiler; values come from EngineHost. Not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Every message goes to EngineHost.logs ("Log: ...", "Warning: ...", "Error: ...", "Exception: ...").</summary>
    public static class Debug
    {
        public static bool isDebugBuild => EngineHost.isDebugBuild;
        public static void Log(object message) => EngineHost.AddLog("Log", message);
        public static void LogWarning(object message) => EngineHost.AddLog("Warning", message);
        public static void LogError(object message) => EngineHost.AddLog("Error", message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) =>
            EngineHost.AddLog("Exception", exception.GetType().FullName + ": " + exception.Message, exception);
    }

    public static class Application
    {
        public static RuntimePlatform platform => EngineHost.platform;
        // Always a device build: the editor's shortcuts (e.g. purchases taken as valid) never apply here.
        public static bool isEditor => false;
        public static SystemLanguage systemLanguage => EngineHost.systemLanguage;
        public static string persistentDataPath => EngineHost.persistentDataPath;
        public static string dataPath => EngineHost.dataPath;
        public static string version => EngineHost.version;
        public static NetworkReachability internetReachability => EngineHost.internetReachability;
        public static int targetFrameRate { get; set; } = -1;
        public static void OpenURL(string url) => EngineHost.openedUrls.Add(url);
        public static void Quit() => EngineHost.quitRequested = true;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => EngineHost.deviceUniqueIdentifier;
        public static string deviceModel => "Stand-in Device";
        public static string operatingSystem => "Android OS (stand-in)";
    }

    /// <summary>The screen's orientation is kept as set (Portrait at reset); nothing rotates.</summary>
    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public static class Input
    {
        public static bool GetMouseButton(int button) => EngineHost.mouseButtons.Contains(button);
        public static int touchCount => EngineHost.touchCount;
    }

    /// <summary>The host's frame clock; scaled and unscaled time are the same.</summary>
    public static class Time
    {
        internal static double s_Time;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime => deltaTime;
        public static float time => (float)s_Time;
        public static int frameCount { get; private set; }

        internal static void Advance(float delta)
        {
            frameCount++;
            deltaTime = delta;
            s_Time += delta;
        }

        internal static void Reset()
        {
            frameCount = 0;
            deltaTime = 0f;
            s_Time = 0;
        }
    }

    public class GUIContent
    {
        public string text { get; set; }
        public GUIContent() : this("") { }
        public GUIContent(string text) { this.text = text; }
    }

    public class GUI
    {
        /// <summary>Records the label in EngineHost.guiButtons and answers EngineHost.guiButtonPressed.</summary>
        public static bool Button(Rect position, GUIContent content)
        {
            EngineHost.guiButtons.Add(content?.text);
            return EngineHost.guiButtonPressed;
        }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static bool enabled { get; set; }
        public static bool enableBinaryLog { get; set; }
        public static string logFile { get; set; }
    }
}
