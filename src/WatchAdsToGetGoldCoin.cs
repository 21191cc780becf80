/*
 * Runs a small coin offer. A completed rewarded ad credits the amount stored by SetData, records
 * the event, opens GotGoldCoinPanel with that amount and destroys this panel. Closing shrinks the
 * panel away instead.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Offers coins for a rewarded ad. The amount is set by the caller through SetData before any
/// button is pressed.
/// </summary>
public class WatchAdsToGetGoldCoin : MonoBehaviour
{
    public Text textGetGoldCount;
    public Button buttonWatchAds;
    public Button buttonClose;

    int willGetCoinCount;

    void Awake()
    {
        //由于ui的阴影效果在自动化里面会报错
        UT_Helper.LoadStaticText(gameObject);
    }

    void Start()
    {
        buttonWatchAds.onClick.AddListener(WatchAdsCallback);
        buttonClose.onClick.AddListener(CloseCallback);
    }

    public void SetData(int willGetCoinCount)
    {
        // The stored amount is what ShowAdsFinish credits. If SetData is never called, it stays 0.
        this.willGetCoinCount = willGetCoinCount;
        textGetGoldCount.text = this.willGetCoinCount.ToString();
    }

    void WatchAdsCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        ShowAds();
    }

    void ShowAds()
    {
        bool isHasAds = AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.NotEnoughGoldWatchAdsToGet, delegate (bool isFinish)
        {
            //激励视频奖励
            Debug.Log("播放激励视频广告完成");
            // The coins are credited only when the video was watched to the end.
            if (isFinish)
            {
                ShowAdsFinish();
            }
        });
    }

    void ShowAdsFinish()
    {
        GameData.SetGoldCoin(GameData.GetGoldCoin() + willGetCoinCount);

        DeltaDNAEventHelper.TrackRewardedVideoEvent(RenveVanHelper.Level, "earn_cash", "Cash", willGetCoinCount);

        GotGoldCoinPanel gotGoldCoinPanel = ResourcesManage.LoadPrefab<GotGoldCoinPanel>("Prefab/UI/GotGoldCoinPanel", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        gotGoldCoinPanel.SetData(willGetCoinCount);
        gotGoldCoinPanel.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);

        GameObject.Destroy(this.gameObject);
    }

    void CloseCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Disabling the close button stops repeated taps during the 0.25 s shrink.
        buttonClose.enabled = false;

        transform.DOScale(0, 0.25f).OnComplete(delegate ()
        {
            GameObject.Destroy(this.gameObject);
        });
    }
}
