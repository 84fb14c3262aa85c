// Stand-in for the AdinCube (Ogury) ads plugin for Unity: its event managers, whose static events the game
// subscribes. Raised by the AdinCube stand-in on the frame loop. Not the vendor's code.
using System;

public delegate void AdinCubeEventHandler();
public delegate void AdinCubeErrorEventHandler(string errorCode);

public class AdinCubeRewardedEventManager : UnityEngine.MonoBehaviour
{
    public static event AdinCubeEventHandler OnAdFetched;
    public static event AdinCubeErrorEventHandler OnFetchError;
    public static event AdinCubeEventHandler OnAdShown;
    public static event AdinCubeEventHandler OnAdCompleted;
    public static event AdinCubeEventHandler OnAdClicked;
    public static event AdinCubeEventHandler OnAdHidden;
    public static event AdinCubeErrorEventHandler OnError;

    internal enum Event { Fetched, FetchError, Shown, Completed, Clicked, Hidden, Error }

    internal static void Raise(Event e, string errorCode)
    {
        AdinCubeStandIn.s_Events.Add("Rewarded." + e + (errorCode == null ? "" : ":" + errorCode));
        switch (e)
        {
            case Event.Fetched: OnAdFetched?.Invoke(); break;
            case Event.FetchError: OnFetchError?.Invoke(errorCode); break;
            case Event.Shown: OnAdShown?.Invoke(); break;
            case Event.Completed: OnAdCompleted?.Invoke(); break;
            case Event.Clicked: OnAdClicked?.Invoke(); break;
            case Event.Hidden: OnAdHidden?.Invoke(); break;
            case Event.Error: OnError?.Invoke(errorCode); break;
        }
    }
}

public class AdinCubeInterstitialEventManager : UnityEngine.MonoBehaviour
{
    public static event AdinCubeEventHandler OnAdCached;
    public static event AdinCubeEventHandler OnAdShown;
    public static event AdinCubeEventHandler OnAdClicked;
    public static event AdinCubeEventHandler OnAdHidden;
    public static event AdinCubeErrorEventHandler OnError;

    internal enum Event { Cached, Shown, Clicked, Hidden, Error }

    internal static void Raise(Event e, string errorCode)
    {
        AdinCubeStandIn.s_Events.Add("Interstitial." + e + (errorCode == null ? "" : ":" + errorCode));
        switch (e)
        {
            case Event.Cached: OnAdCached?.Invoke(); break;
            case Event.Shown: OnAdShown?.Invoke(); break;
            case Event.Clicked: OnAdClicked?.Invoke(); break;
            case Event.Hidden: OnAdHidden?.Invoke(); break;
            case Event.Error: OnError?.Invoke(errorCode); break;
        }
    }
}

public class AdinCubeUserConsentEventManager : UnityEngine.MonoBehaviour
{
    public static event AdinCubeEventHandler OnAccepted;
    public static event AdinCubeEventHandler OnDeclined;
#pragma warning disable 0067 // the stand-in never fails a consent request
    public static event AdinCubeErrorEventHandler OnError;
#pragma warning restore 0067

    internal static void Raise(bool accepted)
    {
        AdinCubeStandIn.s_Events.Add(accepted ? "UserConsent.Accepted" : "UserConsent.Declined");
        if (accepted) OnAccepted?.Invoke();
        else OnDeclined?.Invoke();
    }
}
