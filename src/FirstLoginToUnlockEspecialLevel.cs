/*
 * Runs the first-login popup for the special-level unlock. It spins the glow background, plays a
 * sound and shows a countdown to the next gift. The countdown is the level's waittounlock duration
 * minus the time since the stored unlock start, and it ticks down once per second in Update. The
 * open button plays a rewarded ad, and only a finished ad records the current level, advances the
 * current unlock ID, restarts its start time and unlocks the level. The close button shrinks the
 * popup and then destroys it.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 首次登录解锁特殊关卡页面
/// </summary>
public class FirstLoginToUnlockEspecialLevel : MonoBehaviour
{
    //背景光
    public Transform tranShanGuangBg;
    //奖励倒计时提示
    public Text textTips;
    //内容节点
    public Transform tranIconContent;
    //打开按钮
    public Button buttonOpen;
    //关闭按钮
    public Button buttonClose;

    private int currentEspecialLockLeftTime;

    private bool isStartEspecialLeftTime;
    private float startTime;
    void Start()
    {
        buttonOpen.onClick.AddListener(BtnShowAdsCallback);
        buttonClose.onClick.AddListener(BtnCloseCallback);
        // One full turn every 2 seconds with linear easing, looping forever.
        tranShanGuangBg.DOLocalRotate(new Vector3(0,0,360),2, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
        Common.PlaySoundEffect("Common:unlock");
        SetData();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    private void SetData()
    {
        //当前特殊关卡解锁ID
        int especialLevelId = GameData.GetCurrentUnlockEspecialLevel();
        TimeSpan tempWaitTimeSpan = DateTime.Now - GameData.GetCurrentUnlockEspecialLevelStartTime();
        // waittounlock is parsed as a TimeSpan string. For example, "01:00:00" (3600 s) with 600 s
        // elapsed leaves 3000 s, shown as 00:50:00.
        currentEspecialLockLeftTime = (int) (TimeSpan.Parse(EspecialLevel.Tem(especialLevelId).waittounlock).TotalSeconds -
                                     tempWaitTimeSpan.TotalSeconds);
        // If the wait has already passed, the tip shows zeros and the per-second countdown is
        // never started.
        if (currentEspecialLockLeftTime <= 0)
        {
            textTips.text = string.Format("NEXT GIFT:{0}", "00:00:00");
            return;
        }
        
        textTips.text = string.Format("NEXT GIFT:{0}", TimeSpan.FromSeconds(currentEspecialLockLeftTime).ToString());
        
        
        startTime = 0;
        isStartEspecialLeftTime = true;
    }

    private void Update()
    {
        if (!isStartEspecialLeftTime)
        {
            return;
        }

        // Frame time adds up until one second has passed, then the counter drops by one.
        startTime += Time.deltaTime;
        if (startTime < 1)
        {
            return;
        }

        // Resetting to 0 rather than subtracting 1 drops the part of the frame beyond the second.
        startTime = 0;
        currentEspecialLockLeftTime--;
        if (currentEspecialLockLeftTime <= 0)
        {
            textTips.text = string.Format("NEXT GIFT:{0}", "00:00:00");
            isStartEspecialLeftTime = false;
            return;
        }
        
        TimeSpan timeSpan = TimeSpan.FromSeconds(currentEspecialLockLeftTime);

        textTips.text = string.Format("NEXT GIFT:{0}", timeSpan.ToString());
    }

    /// <summary>
    /// 按钮显示广告回调
    /// </summary>
    void BtnShowAdsCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ShowAds();
    }

    private void ShowAds()
    {
        bool isPlay = AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.FirstLoginGetEspecialLevel, (isFinish) =>
        {
            Debug.Log("播放激励视频广告完成");
            // A cancelled or incomplete ad changes nothing; the popup stays open for another try.
            if (isFinish)
            {
                ShowAdsFinish();
            }
        });
    }

    /// <summary>
    /// 广告播放完成
    /// </summary>
    private void ShowAdsFinish()
    {
        //设置按钮不能被点击
        buttonOpen.enabled = false;
        int currentUnlockLevelId = GameData.GetCurrentUnlockEspecialLevel();//先获得上一次 不能在后面执行
        
        GameData.SetUnlockEspecialLevelID(currentUnlockLevelId,0);

        // Advances to the next special level and restarts its wait from now, so the countdown
        // starts again for that level.
        GameData.SetCurrentUnlockEspecialLevel(currentUnlockLevelId + 1);
        GameData.SetCurrentUnlockEspecialLevelStartTime(DateTime.Now);
        MagicTavernHelper.UnlockLevel(currentUnlockLevelId);
    }

    /// <summary>
    /// 关闭按钮回调
    /// </summary>
    void BtnCloseCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Disabled so a second click cannot start another shrink tween during the 0.25-second
        // close.
        buttonClose.enabled = false;
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            UnityEngine.Object.Destroy(gameObject);
        });
    }
}
