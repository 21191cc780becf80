// Stand-in for the native ads/device SDK bridge: no ad is ready unless a test says so; no notch, no haptics.
using System;
using UnityEngine;

public static class WJUtils
{
    // Test switches (all off by default): an interstitial is ready, a rewarded video is ready,
    // and a played rewarded video is watched to the end.
    public static bool InterstitialReady;
    public static bool RewardVideoReady;
    public static bool RewardVideoCompletes;

    static string unlockedPlacement;

    public static event Action onInterstitialStart;
    public static event Action onInterstitialStop;
    public static event Action<string, int> OnGetFreeRewardVideoStart;
    public static event Action<string, int> OnGetFreeRewardVideoClose;
    public static event Action<int> onAdsClick;

    public static bool IsInterstitialReady()
    {
        return InterstitialReady;
    }

    /// <summary>Plays the interstitial at once: raises its start, then its stop.</summary>
    public static void ShowInterstitial()
    {
        Debug.Log("WJUtils.ShowInterstitial");
        onInterstitialStart?.Invoke();
        onInterstitialStop?.Invoke();
    }

    public static bool IsGetFreeRewardVideoReady(bool isShowLoading, string placement)
    {
        return RewardVideoReady;
    }

    /// <summary>Plays the video at once: raises its start, then its close; the placement is unlocked when it completes.</summary>
    public static void PlayGetFreeRewardVideo(string placement, bool isShowLoading)
    {
        Debug.Log("WJUtils.PlayGetFreeRewardVideo " + placement);
        unlockedPlacement = RewardVideoCompletes ? placement : null;
        OnGetFreeRewardVideoStart?.Invoke(placement, 0);
        OnGetFreeRewardVideoClose?.Invoke(placement, RewardVideoCompletes ? 1 : 0);
    }

    /// <summary>Whether the last played video, for this placement, was watched to the end.</summary>
    public static bool IsGetFreeUnlocked(string placement)
    {
        return placement != null && placement == unlockedPlacement;
    }

    public static void HideAds()
    {
        Debug.Log("WJUtils.HideAds");
    }

    public static void PlayUIImpactFeedback(int style)
    {
    }

    public static bool IsIphoneXSeries()
    {
        return false;
    }

    public static bool IsAndroidNotchSupport()
    {
        return false;
    }
}
