/*
 * Drives interstitial and rewarded video ads through WJUtils. ShowInterstitialAds and
 * ShowRewardAds store the ad type and a close callback in static fields, then either start the ad
 * or record a tracked failure. The WJUtils events wired in Awake then run the instance handlers.
 * These track Play, Finish, Fail or Click under the stored type, pause or resume game time, and
 * run the stored callback once. Only one pending callback exists per ad kind, so a new request
 * replaces the previous one.
 */
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Set when the class is initialized, so the interstitial cooldown also applies to the very
    /// first request; it is set again when each interstitial starts and closes.
    /// </summary>
    public static DateTime lastShowAdsTime = DateTime.Now;
    static float ADS_CD_INSERT = 15.0f;

    public static bool IsPlayingInterstitialVideo { get; private set; }

    public static bool IsPlayingFreeRewardVideo { get; private set; }

    /// <summary>
    /// These values are cast to int and sent as the action code of TrackADS calls, so renumbering
    /// them changes the tracked data.
    /// </summary>
    public enum EActionType //The actions in AD.
    {
        Play = 1,  //播放.
        Finish = 2,  //完成.
        Fail = 3, //失败，没看完
        Click = 4, //点击
    }

    /// <summary>
    /// Each value is cast to int and tracked as the ad type, and OnInsertAdsClose maps it to a
    /// section name for DeltaDNAEventHelper.
    /// </summary>
    public enum EInserType//插屏广告
    {
        LevelSuccess = 1, //过关播放.
        ResetButton = 2, //点击重玩按钮.
        EspecialLevelEnter = 3, //进入隐藏项目.
        MysticLevelEnter = 4, //进入神秘项目.
        VipLevelFinish = 5,//通关VIP关卡
        SkipVipLevel = 6,//跳过vip关卡
        SkipEspecialCustomA = 7,//跳过神秘关卡A+
        SkipEspecialCustomB = 8,//跳过神秘关卡B+
        LevelFinishClickNext = 9, //关卡结束，点击下一关
        SkipGetTips = 10,//跳过获取食谱

    }

    /// <summary>
    /// Values are tracked as ints, and type.ToString() is passed to WJUtils.PlayGetFreeRewardVideo,
    /// so renaming a member changes that string.
    /// </summary>
    public enum ERewardVideoType//激励视频
    {
        LevelEndGetExtraGoldCoin = 1, //关卡结算,双倍奖励.
        LeftTimeEndGetEspecialLevel = 2, //剩余时间耗尽免费获取隐藏关
        FirstLoginGetEspecialLevel = 3, //首次登录游戏免费获取隐藏关
        GetExtraMysticLevelProgress = 4, //获取额外神秘项目进度
        SkinShopGetFreeSkin = 5, //肌肤商店免费获取皮肤.
        NotEnoughGoldWatchAdsToGet = 6, //金币不够观看广告获取.
        NormalLevelEndGetSkinBox = 7, //普通关卡结束获取皮肤箱子）
        EspecialCustomLevelGetBox = 8, //神秘关卡箱子
        OpenVipLevel = 9,       //免费获取VIP关卡
        GetLevelEndTips = 10,//用于获取关卡结算tips

    }
    static ERewardVideoType m_RewardVideoType;
    static System.Action<bool> RewardCloseHandle;
    static EInserType m_InsertType;
    static System.Action InsertCloseHandle;

    /// <summary>
    /// Subscribes to the static WJUtils events; without this component in the scene, no ad start,
    /// close or click is tracked and no stored callback runs.
    /// </summary>
    void Awake()
    {
        WJUtils.onInterstitialStart += OnInsertAdsStart;
        WJUtils.onInterstitialStop += OnInsertAdsClose;
        WJUtils.OnGetFreeRewardVideoStart += OnRewardAdsStart;
        WJUtils.OnGetFreeRewardVideoClose += OnRewardAdsClose;
        WJUtils.onAdsClick += OnAdsClick;
    }

    /// <summary>
    /// Returns true only when the ad was actually requested; onInsertClose runs later, from
    /// OnInsertAdsClose, and only if the ad starts and closes.
    /// </summary>
    public static bool ShowInterstitialAds(EInserType type, System.Action onInsertClose = null)
    {
        // Type and callback are stored before any check, so a failed request still replaces an
        // earlier pending callback and is tracked under its own type.
        m_InsertType = type;
        InsertCloseHandle = onInsertClose;
        // The checks run in the order network, cooldown, readiness. Each failure is tracked with
        // action code 3, the same value as EActionType.Fail, plus a reason from ADS_FAILED.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("网络不畅");
            MagicTavernHelper.TrackADS(false, "interstitial", 3, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.NetworkNotReachable);
            return false;
        }
        // The cooldown counts from the last start or close of an interstitial. With a delay of 30,
        // a call made 20 seconds after the last ad closed fails.
        if ((System.DateTime.Now - lastShowAdsTime).TotalSeconds < ClientApp.ABTestData_Interstitial_delay)
        {
            Debug.Log("播放广告过于频繁");
            MagicTavernHelper.TrackADS(false, "interstitial", 3, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.Cooldown);
            return false;
        }
        if (WJUtils.IsInterstitialReady())
        {
            Debug.Log("播放插屏广告");
            Common.ShowInterstitial();
            return true;
        }
        Debug.Log("不播放视频");
        MagicTavernHelper.TrackADS(false, "interstitial", 3, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.NotReady);
        return false;
    }
    public static bool ShowRewardAds(ERewardVideoType type, System.Action<bool> onRewardClose)
    {
        // Stored before the checks; on the failure paths onRewardClose is never called, so callers
        // must act on the return value there.
        m_RewardVideoType = type;
        RewardCloseHandle = onRewardClose;

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // The offline path and the not-ready path each load a TipsInfoPanel under the UI
            // container, with a different Common.GetString text, before tracking the failure.
            TipsInfoPanel tipsPanel = ResourcesManage.LoadPrefab<TipsInfoPanel>("Prefab/UI/TipsInfoPanel",
                SceneConstant.UIContainer.transform, new Vector3(0, 0, -1600f), Vector3.zero, Vector3.one);
            tipsPanel.SetTipsValue(Common.GetString("@1040"));

            MagicTavernHelper.TrackADS(true, "rewardedVideo", 3, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.NetworkNotReachable);


            return false;
        }
        if (WJUtils.IsGetFreeRewardVideoReady(false, string.Empty))
        {
            // The enum member name, for example "OpenVipLevel", is passed as the string argument.
            WJUtils.PlayGetFreeRewardVideo(type.ToString(), true);
            return true;
        }

        TipsInfoPanel notReadyTipsPanel = ResourcesManage.LoadPrefab<TipsInfoPanel>("Prefab/UI/TipsInfoPanel",
        SceneConstant.UIContainer.transform, new Vector3(0, 0, -1600f), Vector3.zero, Vector3.one);
        notReadyTipsPanel.SetTipsValue(Common.GetString("@1041"));
        MagicTavernHelper.TrackADS(true, "rewardedVideo", 3, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.NotReady);

        return false;
    }
    /// <summary>
    /// Pauses game time for the whole ad; OnInsertAdsClose restores timeScale to 1, not to any
    /// earlier value.
    /// </summary>
    void OnInsertAdsStart()
    {
        Time.timeScale = 0;
        lastShowAdsTime = DateTime.Now;
        MagicTavernHelper.TrackADS(false, "interstitial", (int)EActionType.Play, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.None);
        IsPlayingInterstitialVideo = true;
    }
    void OnInsertAdsClose()
    {
        Time.timeScale = 1;
        MagicTavernHelper.TrackADS(false, "interstitial", (int)EActionType.Finish, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.None);
        string section = string.Empty;
        // EspecialLevelEnter, MysticLevelEnter and any unlisted value send an empty section.
        switch (m_InsertType)
        {
            case EInserType.LevelSuccess:
                section = "levelEnd";
                break;
            case EInserType.ResetButton:
                section = "levelRefresh";
                break;
            case EInserType.EspecialLevelEnter:
                section = "";
                break;
            case EInserType.MysticLevelEnter:
                section = "";
                break;
            case EInserType.VipLevelFinish:
                section = "VIP_levelEnd";
                break;
            case EInserType.SkipVipLevel:
                section = "VIP_skip";
                break;
            case EInserType.SkipEspecialCustomA:
                section = "MysticalA_skip";
                break;
            case EInserType.SkipEspecialCustomB:
                section = "MysticalB_skip";
                break;
            case EInserType.LevelFinishClickNext:
                section = "NextDay";
                break;
            case EInserType.SkipGetTips:
                section = "Tips_skip";
                break;

        }
        DeltaDNAEventHelper.TrackInterstitialEvent(MagicTavernHelper.Level, section);
        // The callback runs after time is resumed and tracking is sent. It is then cleared, so it
        // runs at most once per request.
        if (InsertCloseHandle != null)
        {
            InsertCloseHandle();
        }

        InsertCloseHandle = null;
        // Setting the time again here makes the cooldown count from the end of the ad rather than
        // its start.
        lastShowAdsTime = DateTime.Now;
        IsPlayingInterstitialVideo = false;
    }

    void OnRewardAdsStart(string getFreeLockKey, int rewarded)
    {
        MagicTavernHelper.startAdsTime = System.DateTime.Now;
        MagicTavernHelper.TrackADS(true, "rewardedVideo", (int)EActionType.Play, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);
        IsPlayingFreeRewardVideo = true;
    }

    void OnRewardAdsClose(string getFreeLockKey, int rewarded)
    {
        MagicTavernHelper.endAdsTime = System.DateTime.Now;
        // Whether the reward counts comes from asking WJUtils about the lock key, not from the
        // rewarded argument; a false result is tracked as a UserCancel failure.
        bool isRewarded = WJUtils.IsGetFreeUnlocked(getFreeLockKey);
        if (isRewarded)
        {
            MagicTavernHelper.TrackADS(true, "rewardedVideo", (int)EActionType.Finish, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);
        }
        else
        {
            MagicTavernHelper.TrackADS(true, "rewardedVideo", (int)EActionType.Fail, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.UserCancel);
        }
        if (RewardCloseHandle != null)
        {
            RewardCloseHandle(isRewarded);
        }

        RewardCloseHandle = null;
        IsPlayingFreeRewardVideo = false;
    }
    /// <summary>
    /// action selects the ad kind: 1 is tracked as a banner click with fixed type 1, 2 as an
    /// interstitial click and 3 as a rewarded click, each under its last stored type. Any other
    /// value is only logged.
    /// </summary>
    void OnAdsClick(int action)
    {
        Debug.Log("Click Ad call back, action = " + action + "Level = " + MagicTavernHelper.Level);
        if (action == 1)
        {
            MagicTavernHelper.TrackADS(true, "banner", (int)EActionType.Click, 1, MagicTavernHelper.ADS_FAILED.None);
        }
        else if (action == 2)
        {
            MagicTavernHelper.TrackADS(false, "interstitial", (int)EActionType.Click, (int)m_InsertType, MagicTavernHelper.ADS_FAILED.None);
        }
        else if (action == 3)
        {
            MagicTavernHelper.TrackADS(true, "rewardedVideo", (int)EActionType.Click, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);
        }
    }
}
