/*
 * Runs the screen before a VIP level. SetData picks the VIP level named by the current level,
 * walks its customer in and shows the head text, while an icon pulses in an endless loop. The
 * start button opens the level either at once or after a completed rewarded ad, depending on
 * whether VIP levels are already opened. Opening writes currentVipLevelID for the VIP finish
 * screen and starts EnterVipLevel. When VIP levels are opened, a skip button appears after 3 s and
 * leads to LevelFinish, sometimes through an interstitial.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class VipLevelStart : MonoBehaviour
{
    public Transform tranGoldCoinContent;
    public Text textGoldCoinValue;
    public Transform tranVIPCustomContent;
    public Transform tranHeadTextContent;
    public Button buttonWatchAdsToStart;
    public GameObject gameObjWatchAdsIcon;
    public Transform tranGetItemIcon;
    public Button buttonSkip;

    VipLevel vipLevelInfo;

    void Awake()
    {
        //由于ui的阴影效果在自动化里面会报错
        UT_Helper.LoadStaticText(gameObject);
    }

    void Start()
    {
        //判断是否为iphonex或者刘海屏
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport())
        {
            tranGoldCoinContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200f, -145f, 0f);
        }
        buttonWatchAdsToStart.onClick.AddListener(WatchAdsToStartCallback);
        // The skip button stays hidden unless the branch below schedules ShowSkipBtn.
        UT_Helper.SetActive(buttonSkip.gameObject, false);

        //判断是否已解锁vip关卡
        if (GameData.GetIsOpenedVipLevel())
        {
            UT_Helper.SetActive(gameObjWatchAdsIcon, true);
            buttonSkip.onClick.AddListener(SkipCallback);
            //为什么先将缩放变为0.5再变为1是因为s_highlightGo的缩放问题，导致会先变大再变小
            buttonSkip.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            Invoke("ShowSkipBtn", 3f);
        }
        else
        {
            UT_Helper.SetActive(gameObjWatchAdsIcon, false);
        }

        ShowGetIconEffect();
    }

    /// <summary>
    /// 启动3秒后出现skip按钮
    /// </summary>
    void ShowSkipBtn()
    {
        UT_Helper.SetActive(buttonSkip.gameObject, true);
        buttonSkip.transform.DOScale(1, 0.2f);
    }

    void ShowGetIconEffect()
    {
        // Repeats forever: 1 s wait, grow to 0.73 over 0.35 s, settle to 0.6 over 0.5 s, then call
        // itself again, for a cycle of 1.85 s.
        tranGetItemIcon.DOScale(0.73f, 0.35f).SetDelay(1).OnComplete(delegate ()
        {
            tranGetItemIcon.DOScale(0.6f, 0.5f).SetEase(Ease.OutBack).OnComplete(delegate ()
            {
                ShowGetIconEffect();
            });
        });
    }

    public void SetData()
    {
        textGoldCoinValue.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());

        LevelTemplate levelInfo = LevelTemplate.Tem(ClientApp.GetInstance().m_kGameControler.currentLevelID);
        // The current level's isshowviplevel value is used as the VipLevel key.
        vipLevelInfo = VipLevel.Tem(levelInfo.isshowviplevel);

        // The customer starts off-screen at x = -1150 facing sideways. It walks to x = 0 in 1 s,
        // turns to face the camera in 0.25 s, and only then shows the head text.
        CustomerController customer = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + vipLevelInfo.customermodel, tranVIPCustomContent, new Vector3(-1150, -950, 0), new Vector3(0, 90, 0), new Vector3(1700, 1700, 1700));
        customer.PlayNormalWalk();
        customer.transform.DOLocalMoveX(0, 1).OnComplete(delegate ()
        {
            customer.transform.DOLocalRotate(new Vector3(0, 180, 0), 0.25f).OnComplete(delegate ()
            {
                customer.PlayShakeHandIdle();
                UT_Helper.SetActive(tranHeadTextContent.gameObject, true);
                tranHeadTextContent.DOScale(1, 0.5f).SetEase(Ease.OutBack);
            });
        });

        Transform[] customerTransforms = customer.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < customerTransforms.Length; i++)
        {
            customerTransforms[i].gameObject.layer = 5;
        }
    }

    /// <summary>
    /// 观看广告开始游戏
    /// </summary>
    void WatchAdsToStartCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        //未开启VIP关卡，点击后直接进入VIP关卡，开启后需播放广告
        if (GameData.GetIsOpenedVipLevel())
        {
            ShowAds();
        }
        else
        {
            ShowAdsFinish();
        }
    }

    void ShowAds()
    {
        // Only a completed video opens the level. Otherwise the screen stays as it is.
        bool isHasAds = AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.OpenVipLevel, delegate (bool isFinish)
        {
            //激励视频奖励
            Debug.Log("播放激励视频广告完成");
            if (isFinish)
            {
                DeltaDNAEventHelper.TrackRewardedVideoEvent(RenveVanHelper.Level, "unlock_VIPlevel", "VIPlevel", 1);
                ShowAdsFinish();
            }
        });
    }

    void ShowAdsFinish()
    {
        // Sets the ID that VipLevelFinish reads later in SetData and then clears.
        ClientApp.GetInstance().m_kGameControler.currentVipLevelID = System.Convert.ToInt32(vipLevelInfo.key);
        // The coroutine runs on SceneConstant.Coroutine rather than on this object, because a
        // coroutine started here would stop when the object is destroyed on the next line.
        SceneConstant.Coroutine.StartCoroutine(ClientApp.GetInstance().m_kGameControler.EnterVipLevel());
        GameObject.Destroy(this.gameObject);
    }

    void SkipCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // The interstitial is tried only when ads are allowed and the test group equals 1041.
        // AdsFinish runs from the ad callback, or right away when no ad was shown.
        if (ClientApp.IsCanPlayAds() && ClientApp.ABTestData_Confversion == 1041)
        {
            bool isHasAds = AdsManager.ShowInterstitialAds(AdsManager.EInserType.SkipVipLevel, delegate ()
            {
                //手动广告
                Debug.Log("播放插屏广告完成");
                AdsFinish();
            });
            if (!isHasAds)
            {
                AdsFinish();
            }
        }
        else
        {
            AdsFinish();
        }
    }

    /// <summary>
    /// Leaves the VIP level unplayed and goes straight to LevelFinish, which is loaded at scale
    /// zero and grown to full size.
    /// </summary>
    void AdsFinish()
    {
        //显示主角色
        UT_Helper.SetActive(ClientApp.GetInstance().m_kGameControler.tranCustomerContent.gameObject, true);
        //进入下一关
        LevelFinish levelFinish = ResourcesManage.LoadPrefab<LevelFinish>("Prefab/UI/LevelFinish", SceneConstant.UIContainer.transform, new Vector3(0, 0, -500), Vector3.zero, Vector3.zero);
        levelFinish.SetData();
        levelFinish.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);

        //销毁自己
        GameObject.Destroy(this.gameObject);
    }
}
