/*
 * Offers a fixed 200 gold coins, plus a not-yet-unlocked cup when one is found, in exchange for a
 * rewarded ad after a level. SetData picks the cup and must run before the reward is granted,
 * since ShowAdsFinish reads the chosen cup id. Each exit calls FinishNormalLevelToContinue and
 * destroys the panel. This happens directly when no cup is won, through the IceCreamCollect close
 * callback when one is, or through AdsFinish after an optional interstitial when the player skips.
 * The skip button appears three seconds after Start.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class GetTipsMoney : MonoBehaviour
{
    public Text textTitle;
    public Text textGetMoneyCount;
    public GameObject gameObjAdd;                                                   //增加杯子出现的物体
    public GameObject gameObjGetCup;                                                //获得的杯子物体
    public Image imageGetCupIcon;
    public GameObject gameObjNewTips;                                               //new图片
    public Button buttonWatchAds;
    public Button buttonSkipTips;

    /// <summary>
    /// Zero means no cup was found, or SetData was not called, and then only coins are given.
    /// </summary>
    private int getCupID;                                                           //获得的杯子 ID

	// Use this for initialization
	void Awake()
    {
        //加载富文本
        UT_Helper.LoadStaticText(this.gameObject);
    }

	void Start ()
    {
        buttonWatchAds.onClick.AddListener(WatchAdsCollectCallback);
        buttonSkipTips.onClick.AddListener(SkipTipsCallback);

        int showLevelID = 0;
        // A small-level index of 0 shows the previous main level, wrapping level 1 to the last
        // template. For example, main level 5 shows 4, and main level 1 with 20 templates shows
        // 20.
        if(ClientApp.CurrentSmallLevelIndex == 0)
        {
            if(ClientApp.CurrentMainLevelID == 1)
            {
                showLevelID = MainLevelTemplate.Lis().Count;
            }
            else
            {
                showLevelID = ClientApp.CurrentMainLevelID - 1;
            }
        }
        else
        {
            showLevelID = ClientApp.CurrentMainLevelID;
        }
        textTitle.text = string.Format(Common.GetString("@1029"), showLevelID.ToString());
        UT_Helper.SetActive(buttonSkipTips.gameObject, false);
        buttonSkipTips.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // Invoke looks the method up by name, so renaming ShowSkipBtn stops the button from ever
        // appearing.
        Invoke("ShowSkipBtn", 3f);
    }
    private void ShowSkipBtn()
    {
        UT_Helper.SetActive(buttonSkipTips.gameObject, true);
        buttonSkipTips.transform.DOScale(1f, 0.2f);
    }

    public void SetData()
    {
        getCupID = GetRewardCupID();
        if(getCupID != 0)
        {
            UT_Helper.SetActive(gameObjAdd, true);
            UT_Helper.SetActive(gameObjGetCup, true);
            imageGetCupIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, TubeTemplate.Tem(getCupID).tipspicture);
            UT_Helper.SetActive(gameObjNewTips, true);
        }
        else
        {
            UT_Helper.SetActive(gameObjAdd, false);
            UT_Helper.SetActive(gameObjGetCup, false);
        }
        // The shown count matches the 200 coins added in ShowAdsFinish, so both must change
        // together.
        textGetMoneyCount.text = 200.ToString();
    }

    /// <summary>
    /// 获得可以作为奖励的冰激凌杯子
    /// </summary>
    /// <returns></returns>
    private int GetRewardCupID()
    {
        List<int> unlockCupList = GameData.GetUnlockDrinkCup();
        int rewardIndex = GameData.GetTipsCupRewardIndex();

        // rewardIndex is a stored 1-based cursor. Each step reads that entry, advances the cursor
        // with wrap (Count becomes 1) and saves it, so the next call resumes after the returned
        // cup. The loop checks at most Count entries: with 5 templates and index 4 it reads
        // entries 4, 5, 1, 2, 3. It returns the first entry with useinleveltype 1 whose key is not
        // yet unlocked.
        for(int i=0; i<TubeTemplate.Lis().Count; i++)
        {
            TubeTemplate data = TubeTemplate.Lis()[rewardIndex - 1];
            rewardIndex = (rewardIndex == TubeTemplate.Lis().Count) ? 1 : rewardIndex + 1;
            GameData.SetTipsCupRewardIndex(rewardIndex);
            if (data.useinleveltype == 1 && !unlockCupList.Contains(Convert.ToInt32(data.key)))
            {
                return Convert.ToInt32(data.key);
            }
        }
        Debug.Log("没有找到可以作为奖励的杯子");
        return 0;
    }




    private void WatchAdsCollectCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ShowAds();
    }

    private void ShowAds()
    {
        AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.GetLevelEndTips, (isFinish) =>
        {
            Debug.Log("播放激励视频广告完成");
            if (isFinish)
            {
                ShowAdsFinish();
            }
        });
    }
    private void ShowAdsFinish()
    {
        GameData.SetGoldCoin(GameData.GetGoldCoin() + 200);
        DeltaDNAEventHelper.TrackRewardedVideoEvent(RenveVanHelper.Level, "earn_tips", "Cash", 200);
        // With a cup, continuing the level is left to ClosePage, which runs when the
        // IceCreamCollect page closes.
        if(getCupID != 0)
        {
            GameData.SetUnlockDrinkCup(getCupID);
            RenveVanHelper.GetCup(getCupID, 1);
            IceCreamCollect page = ResourcesManage.LoadPrefab<IceCreamCollect>("Prefab/UI/IceCreamCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
            page.SetCupInfo(IceCreamCollect.OpenPageType.CupCollect, getCupID, ClosePage);
            page.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.FinishNormalLevelToContinue();
            Destroy(this.gameObject);
        }

    }

    private void ClosePage()
    {
        SingleMono<ClientApp>.GetInstance().m_kGameControler.FinishNormalLevelToContinue();
        Destroy(this.gameObject);
    }



    private void SkipTipsCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // The interstitial is tried only when ads are allowed and ABTestData_Confversion equals
        // 1041. A false return means no ad showed, so AdsFinish is called directly instead of
        // through the callback.
        if (ClientApp.IsCanPlayAds() && ClientApp.ABTestData_Confversion == 1041)
        {
            bool isShow = AdsManager.ShowInterstitialAds(AdsManager.EInserType.SkipGetTips, () =>
            {
                Debug.Log("播放插屏广告完成");
                AdsFinish();
            });
            if (!isShow)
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
    /// The skip button is hidden first so a second tap cannot continue the level twice.
    /// </summary>
    private void AdsFinish()
    {
        UT_Helper.SetActive(buttonSkipTips.gameObject, false);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.FinishNormalLevelToContinue();
        this.transform.DOScale(0f, 0.25f).OnComplete(delegate
        {
            Destroy(this.gameObject);
        });
    }
}
