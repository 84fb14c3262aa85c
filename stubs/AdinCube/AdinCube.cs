// Stand-in for the AdinCube (Ogury) ads plugin for Unity: the static AdinCube API. Not the vendor's code.
// Answers come on later frames through the event managers: a fetch makes a video ready (or fails when
// AdinCubeStandIn.fetchFails); Show raises shown, then completed (rewarded only) and hidden, one frame apart.
using System.Collections.Generic;
using UnityEngine;

public static class AdinCube
{
    public static void SetAndroidAppKey(string appKey) => AdinCubeStandIn.s_AndroidAppKey = appKey;

    public static void SetIOSAppKey(string appKey) => AdinCubeStandIn.s_IosAppKey = appKey;

    public static void NativeLog(string message) => AdinCubeStandIn.s_NativeLogs.Add(message);

    public static void NativeToast(string message) => AdinCubeStandIn.s_Toasts.Add(message);

    public static class Rewarded
    {
        /// <summary>Next frame: OnAdFetched (a video is then ready) or, with fetchFails, OnFetchError.</summary>
        public static void Fetch()
        {
            AdinCubeStandIn.s_FetchCount++;
            AdinCubeStandIn.Later(() =>
            {
                if (AdinCubeStandIn.fetchFails)
                {
                    AdinCubeStandIn.s_RewardedReady = false;
                    AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.FetchError, "NO_FILL");
                }
                else
                {
                    AdinCubeStandIn.s_RewardedReady = true;
                    AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.Fetched, null);
                }
            });
        }

        public static bool IsReady() => AdinCubeStandIn.s_RewardedReady;

        /// <summary>A ready video: shown, completed and hidden on the next three frames. None ready: OnError.</summary>
        public static void Show()
        {
            if (!AdinCubeStandIn.s_RewardedReady)
            {
                AdinCubeStandIn.Later(() => AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.Error, "NO_AD_READY"));
                return;
            }
            AdinCubeStandIn.s_RewardedReady = false;
            AdinCubeStandIn.s_Shown.Add("Rewarded");
            bool watched = !AdinCubeStandIn.closeBeforeEnd;
            AdinCubeStandIn.Later(() => AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.Shown, null),
                () => { if (watched) AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.Completed, null); },
                () => AdinCubeRewardedEventManager.Raise(AdinCubeRewardedEventManager.Event.Hidden, null));
        }
    }

    public static class Interstitial
    {
        /// <summary>Next frame: an interstitial is cached (OnAdCached), or OnError with fetchFails.</summary>
        public static void Init()
        {
            AdinCubeStandIn.Later(() =>
            {
                if (AdinCubeStandIn.fetchFails)
                {
                    AdinCubeStandIn.s_InterstitialReady = false;
                    AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Error, "NO_FILL");
                }
                else
                {
                    AdinCubeStandIn.s_InterstitialReady = true;
                    AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Cached, null);
                }
            });
        }

        public static bool IsReady() => AdinCubeStandIn.s_InterstitialReady;

        /// <summary>A cached interstitial: shown, then hidden the frame after, then the next one is cached. None: OnError.</summary>
        public static void Show()
        {
            if (!AdinCubeStandIn.s_InterstitialReady)
            {
                AdinCubeStandIn.Later(() => AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Error, "NO_AD_READY"));
                return;
            }
            AdinCubeStandIn.s_InterstitialReady = false;
            AdinCubeStandIn.s_Shown.Add("Interstitial");
            AdinCubeStandIn.Later(() => AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Shown, null),
                () => AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Hidden, null),
                () =>
                {
                    AdinCubeStandIn.s_InterstitialReady = !AdinCubeStandIn.fetchFails;
                    if (AdinCubeStandIn.s_InterstitialReady) AdinCubeInterstitialEventManager.Raise(AdinCubeInterstitialEventManager.Event.Cached, null);
                });
        }
    }

    public static class UserConsent
    {
        /// <summary>Next frame: OnAccepted, or OnDeclined when AdinCubeStandIn.consentAccepted is false.</summary>
        public static void Ask()
        {
            AdinCubeStandIn.s_ConsentAsked++;
            AdinCubeStandIn.Later(() =>
            {
                if (AdinCubeStandIn.consentAccepted) AdinCubeUserConsentEventManager.Raise(true);
                else AdinCubeUserConsentEventManager.Raise(false);
            });
        }
    }
}
