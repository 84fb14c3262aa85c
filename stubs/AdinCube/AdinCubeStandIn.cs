// Stand-in for the AdinCube (Ogury) ads plugin for Unity: the host's settings, what was shown, and the hidden
// frame-loop runner that raises the SDK's answers on later frames. Not part of the vendor's API.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdinCubeStandIn
{
    /// <summary>Host setting: fetches fail (Rewarded OnFetchError, Interstitial OnError) and nothing gets ready.</summary>
    public static bool fetchFails;
    /// <summary>Host setting: the consent popup's answer (default accepted).</summary>
    public static bool consentAccepted = true;
    /// <summary>Host setting: the user closes rewarded videos before their end (hidden without completed).</summary>
    public static bool closeBeforeEnd;

    internal static string s_AndroidAppKey, s_IosAppKey;
    internal static bool s_RewardedReady, s_InterstitialReady;
    internal static int s_FetchCount, s_ConsentAsked;
    internal static readonly List<string> s_Shown = new List<string>();
    internal static readonly List<string> s_Events = new List<string>();
    internal static readonly List<string> s_NativeLogs = new List<string>();
    internal static readonly List<string> s_Toasts = new List<string>();
    static readonly List<(int frame, Action[] steps)> s_Queue = new List<(int, Action[])>();
    static Runner s_Runner;

    public static string androidAppKey => s_AndroidAppKey;
    public static string iosAppKey => s_IosAppKey;
    /// <summary>Ads shown, in order: "Rewarded" or "Interstitial".</summary>
    public static IReadOnlyList<string> shown => s_Shown;
    /// <summary>Every event raised, in order ("Rewarded.Fetched", "Interstitial.Hidden", "UserConsent.Accepted", ...).</summary>
    public static IReadOnlyList<string> events => s_Events;
    public static IReadOnlyList<string> nativeLogs => s_NativeLogs;
    public static IReadOnlyList<string> toasts => s_Toasts;
    public static int fetchCount => s_FetchCount;
    public static int consentAskedCount => s_ConsentAsked;

    /// <summary>Host side: settings back to default, nothing ready, queued answers and records dropped (subscribers stay, as the SDK's static events do).</summary>
    public static void Reset()
    {
        fetchFails = closeBeforeEnd = false;
        consentAccepted = true;
        s_AndroidAppKey = s_IosAppKey = null;
        s_RewardedReady = s_InterstitialReady = false;
        s_FetchCount = s_ConsentAsked = 0;
        s_Shown.Clear();
        s_Events.Clear();
        s_NativeLogs.Clear();
        s_Toasts.Clear();
        s_Queue.Clear();
    }

    /// <summary>Runs the steps one a frame, from the next frame on (a hidden object's Update runs them).</summary>
    internal static void Later(params Action[] steps)
    {
        if (s_Runner == null)
        {
            var go = new GameObject("AdinCube (stand-in)");
            go.hideFlags = HideFlags.HideAndDontSave;
            s_Runner = go.AddComponent<Runner>();
            s_Queue.Clear();   // answers queued before an engine reset belong to the old engine
        }
        s_Queue.Add((Time.frameCount, steps));
    }

    sealed class Runner : MonoBehaviour
    {
        readonly List<(int index, Action[] steps)> m_Running = new List<(int, Action[])>();

        void Update()
        {
            var now = m_Running.ToArray();
            m_Running.Clear();
            foreach (var (index, steps) in now)
            {
                steps[index]?.Invoke();
                if (index + 1 < steps.Length) m_Running.Add((index + 1, steps));
            }
            foreach (var queued in s_Queue.ToArray())
                if (queued.frame < Time.frameCount)
                {
                    s_Queue.Remove(queued);
                    queued.steps[0]?.Invoke();
                    if (queued.steps.Length > 1) m_Running.Add((1, queued.steps));
                }
        }
    }
}
