/*
 * MonoBehaviour that sets up Unity's profiler binary log at start-up from serialized options.
 * Start applies the options and removes the component unless GUI mode is on. In GUI mode the log
 * starts off, and OnGUI shows a button that toggles it, naming a fresh log file each time it is
 * switched on.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Profiling;

namespace LorriTra
{
    public class ProfilerOptions : MonoBehaviour
    {
        [Serializable]
        private class Options
        {
            [SerializeField]
            private bool m_EnableBinaryLog = false;

            [SerializeField]
            private bool m_EnableBinaryLogWithGUI = false;

            [SerializeField]
            private string m_LogFile = string.Empty;

            internal bool shouldDestroy
            {
                get { return !m_EnableBinaryLogWithGUI; }
            }

            internal bool useGUI
            {
                get { return m_EnableBinaryLogWithGUI; }
            }

            internal void Apply()
            {
                // GUI mode always starts with the log off, whatever m_EnableBinaryLog says; the
                // button turns it on.
                Profiler.enableBinaryLog = (m_EnableBinaryLogWithGUI ? false : m_EnableBinaryLog);
                if (Profiler.enableBinaryLog)
                {
                    SetLogFile();
                }
            }

            /// <summary>
            /// m_LogFile is a format string: {0} becomes the UTC time to the second, and {1}
            /// becomes the device model with characters other than word characters and '.' removed,
            /// e.g. "iPad8,1" becomes "iPad81". An empty m_LogFile leaves Profiler.logFile
            /// unchanged.
            /// </summary>
            internal void SetLogFile()
            {
                if (!string.IsNullOrEmpty(m_LogFile))
                {
                    var deviceModel = SystemInfo.deviceModel;

                    var logFile = string.Format(
                        m_LogFile,
                        System.DateTime.UtcNow.ToString("yyyy-MM-ddTHH-mm-ss"),
                        ProfilerOptions.SanitizeFilename.Replace(deviceModel, string.Empty)
                        );

                    var fullPath = Path.Combine(Application.persistentDataPath, logFile);
                    Debug.Log("Logfile path: " + fullPath);
                    Profiler.logFile = fullPath;
                }
            }
        }


        [SerializeField]
        private Options m_DebugOptions = new Options();

        [SerializeField]
        private Options m_ReleaseOptions = new Options();


        private void Start()
        {
            var options = GetOptions();
            options.Apply();
            if (options.shouldDestroy)
            {
                // Removes only this component, so OnGUI no longer runs.
                Destroy(this);
            }
        }

        private void OnGUI()
        {
            var options = GetOptions();
            if (!options.useGUI)
            {
                return;
            }

            var rect = new Rect(0, 0, 200, 50);
            var content = Profiler.enableBinaryLog ? new GUIContent("Stop Profiler") : new GUIContent("Start Profiler");
            if (GUI.Button(rect, content))
            {
                Profiler.enableBinaryLog = !Profiler.enableBinaryLog;
                if (Profiler.enableBinaryLog)
                {
                    options.SetLogFile();
                }
            }
        }

        /// <summary>
        /// Returns m_ReleaseOptions in every build.
        /// </summary>
        private Options GetOptions()
        {
            return m_ReleaseOptions;
        }

        private static readonly Regex SanitizeFilename = new Regex(@"(?:[^\w_\.]|[/\:])");
    }
}
