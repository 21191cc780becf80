/*
 * Shows a level-end skin reward that the player claims by watching a rewarded ad. The creator must
 * call SetData right after instantiating and before Start runs, because Start reads the stored
 * skin id to build the icon animation. A finished ad grants and equips the skin for the current
 * main skin type, opens the skin shop on that main skin and removes this panel. The close button
 * only scales the panel out and destroys it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class GetLevelEndSkin : MonoBehaviour
{
    public Text textPanelTitle;
    public Image imageSkinIcon;
    public Transform tranShanGuangBg;
    public Button buttonShowAds;
    public Button buttonClose;

    /// <summary>
    /// Both ids stay at "-1" until SetData stores the values passed by the caller.
    /// </summary>
    private string showAdsToGetMainSkinID = "-1";
    private string showAdsToGetSkin = "-1";

    void Start ()
    {
        buttonShowAds.onClick.AddListener(BtnShowAdsCallback);
        buttonClose.onClick.AddListener(BtnCloseCallback);

        tranShanGuangBg.DOLocalRotate(new Vector3(0, 0, 360f), 2f, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);

        Common.PlaySoundEffect("Common:unlock");

        // The icon pulses up to 1.3 and back twice, since four yoyo loops end where they began.
        // Only then is the sprite swapped for the skin's icon, shrunk to 0.3, popped to 1.3 and
        // settled at 1 with an overshoot ease.
        imageSkinIcon.transform.DOScale(1.3f, 0.4f).SetLoops(4,LoopType.Yoyo).OnComplete(delegate () {
            imageSkinIcon.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            imageSkinIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, SkinInfo.Tem(showAdsToGetSkin).skinicon);
            imageSkinIcon.SetNativeSize();
            imageSkinIcon.transform.DOScale(1.3f, 0.3f).OnComplete(delegate ()
            {
                imageSkinIcon.transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack);
            });
        });

    }

    public void SetData(string mainSkinID, string skinInfoID)
    {
        showAdsToGetMainSkinID = mainSkinID;
        showAdsToGetSkin = skinInfoID;
    }


    private void BtnShowAdsCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ShowAds();
    }
    private void ShowAds()
    {
        // Only a finished video (isFinish true) grants the reward; any other result just logs.
        AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.NormalLevelEndGetSkinBox, (isFinish) =>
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
        buttonShowAds.enabled = false;

        // Each case records ownership with the skin id converted to an integer, marks the skin as
        // in use and applies it to that scene root. Any other skin type skips these steps but
        // still runs the lines below.
        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                GameData.SetOwnCarSkin(showAdsToGetMainSkinID, Convert.ToInt32(showAdsToGetSkin));
                GameData.SetUseCarSkin(showAdsToGetMainSkinID, showAdsToGetSkin);
                SingleMono<MainSceneRootCar>.GetInstance().SetNewSkin(showAdsToGetMainSkinID, showAdsToGetSkin);
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                GameData.SetOwnRoomSkin(showAdsToGetMainSkinID, Convert.ToInt32(showAdsToGetSkin));
                GameData.SetUseRoomSkin(showAdsToGetMainSkinID, showAdsToGetSkin);
                SingleMono<MainSceneRootRoom>.GetInstance().SetNewSkin(showAdsToGetMainSkinID, showAdsToGetSkin);
                break;
        }

        RenveVanHelper.GetSkin(Convert.ToInt32(showAdsToGetSkin), 3);

        SkinShopPanel skinShopPanel = ResourcesManage.LoadPrefab<SkinShopPanel>("Prefab/UI/SkinShopPanel", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        skinShopPanel.SetShopInfo(showAdsToGetMainSkinID);
        skinShopPanel.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);


        // Unity carries out Destroy at the end of the frame, so the call below still runs.
        Destroy(this.gameObject);

        SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.ShowOrHideFirstPageBottom(false);


    }

    private void BtnCloseCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Disabling the button blocks repeated taps during the 0.25 second scale-out.
        buttonClose.enabled = false;
        this.transform.DOScale(0f, 0.25f).OnComplete(delegate
        {
            Destroy(this.gameObject);
        });
    }
}
