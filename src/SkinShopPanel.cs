/*
 * Runs a skin shop panel for the current skin category. SetShopInfo fills one grid with theme
 * entries and selects one; MainSkinItemCallback then fills a second grid with that theme's skins,
 * reusing pooled entries. Clicking a skin equips it if it is owned, starts a reward ad if its
 * price is zero, opens a coin offer if the player cannot afford it, or else deducts coins and
 * grants it. Coin and ad grants both end in BuySuccessOrAdsUnlock, which marks the guide finished
 * and re-runs the click handler so the new skin is equipped. Until the guide is finished, the
 * buttons and scrolling are disabled except for one affordable target skin.
 */
#pragma warning disable 108,114
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SkinShopPanel : MonoBehaviour
{
    public Transform tranMainSkinItemGrid;
    public Transform tranSkinInfoItemGrid;
    public Button buttonClose;
    /// <summary>
    /// The theme entry currently shown as checked. It is compared by reference so that clicking the
    /// already selected theme again does nothing.
    /// </summary>
    private MianSkinItem lastSelectMainSkinItem;
    /// <summary>
    /// The guide hint. CreateNewTips creates it once and later only reactivates it, and
    /// BuySuccessOrAdsUnlock destroys it.
    /// </summary>
    private ShopNewTips shopNewTips;
    /// <summary>
    /// Read by CloseCallback to choose between starting a level and returning to the main page.
    /// </summary>
    [HideInInspector]
    public bool isOpenByTapToStartPage;
    /// <summary>
    /// The skin entry the guide hint points at. CreateNewTips places the hint at this entry's cost
    /// label.
    /// </summary>
    private SkinInfoItem guideSkinInfoItem;

    /// <summary>
    /// Pool of skin entries, indexed by position in a theme's skin list. Entries beyond the current
    /// theme's count stay hidden and are never destroyed.
    /// </summary>
    private List<SkinInfoItem> createSkinInfoList = new List<SkinInfoItem>();
    /// <summary>
    /// The theme and skin IDs of the last clicked skin. The ad and purchase completion paths read
    /// them later.
    /// </summary>
    private string currentSelectMainSkinID = string.Empty;
    private string currentSelectSkinInfoID = string.Empty;

    /// <summary>
    /// These signatures match MainSkinItemCallback and SkinInfoItemClickCallback, which are passed
    /// to the items as click handlers.
    /// </summary>
    public delegate void MainSkinItemClick(ClientApp.MainSkinType skinType, string mainSkinID, MianSkinItem mainSkinItem);
    public delegate void SkinItemBuySucess();
    public delegate void SkinItemClick(ClientApp.MainSkinType skinType, string mainSkinID, SkinInfoItem skinItem);

    void Start()
    {
        buttonClose.onClick.AddListener(CloseCallback);

        // The close button stays hidden until the guide is finished. BuySuccessOrAdsUnlock and
        // CloseCallback change its state again later.
        UT_Helper.SetActive(buttonClose.gameObject, GameData.GetGuideSkinShopFinish());

        // Moves the camera closer over 0.5 s. CloseCallback moves it back to -4.28.
        SceneConstant.SceneCamera.transform.DOLocalMoveZ(-6.8f, 0.5f);
    }

    public void SetShopInfo(string defaultSkinType = "")
    {
        // DestroyImmediate removes the child at once, so childCount drops on each pass. A deferred
        // Destroy would leave the count unchanged and this loop would never end.
        while (tranMainSkinItemGrid.childCount > 0)
        {
            DestroyImmediate(tranMainSkinItemGrid.GetChild(0).gameObject);
        }

        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                for (int i = 0; i < CarMainSkin.Lis().Count; i++)
                {
                    var mainSkinItem = ResourcesManage.LoadPrefab<MianSkinItem>("Prefab/UI/MianSkinItem", tranMainSkinItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                    mainSkinItem.SetItemInfo(CarMainSkin.Lis()[i], ClientApp.MainSkinType.CarSkinType, MainSkinItemCallback);

                    // With the default empty string, the first theme is selected. Otherwise the
                    // theme whose key equals defaultSkinType is selected, and if no key matches,
                    // no theme is selected.
                    if (string.IsNullOrEmpty(defaultSkinType) && i == 0)
                    {
                        mainSkinItem.ItemClickCallback();
                    }
                    if (defaultSkinType.Equals(CarMainSkin.Lis()[i].key))
                    {
                        mainSkinItem.ItemClickCallback();
                    }
                    // While the guide runs, theme buttons are disabled so the player cannot switch
                    // themes.
                    mainSkinItem.transform.GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                for (int i = 0; i < RoomMainSkin.Lis().Count; i++)
                {
                    var mainSkinItem = ResourcesManage.LoadPrefab<MianSkinItem>("Prefab/UI/MianSkinItem", tranMainSkinItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                    mainSkinItem.SetItemInfo(RoomMainSkin.Lis()[i], ClientApp.MainSkinType.RoomSkinType, MainSkinItemCallback);
                    if (string.IsNullOrEmpty(defaultSkinType) && i == 0)
                    {
                        mainSkinItem.ItemClickCallback();
                    }
                    if (defaultSkinType.Equals(RoomMainSkin.Lis()[i].key))
                    {
                        mainSkinItem.ItemClickCallback();
                    }
                    mainSkinItem.transform.GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();
                }
                break;
        }
    }

    /// <summary>
    /// 主题皮肤点击回调
    /// </summary>
    private void MainSkinItemCallback(ClientApp.MainSkinType skinType, string itemKey, MianSkinItem mainSkinItem)
    {
        // Repeat clicks on the checked theme return before the skin grid is rebuilt.
        if (lastSelectMainSkinItem != null && lastSelectMainSkinItem == mainSkinItem)
        {
            return;
        }

        // Hides every pooled entry first; the loop below shows only the first N again. For
        // example, with 6 pooled entries and canuseskins "1|2|3", entries 0 to 2 are reused and
        // entries 3 to 5 stay hidden.
        for (int i = 0; i < createSkinInfoList.Count; i++)
        {
            UT_Helper.SetActive(createSkinInfoList[i].gameObject, false);
        }

        if (lastSelectMainSkinItem != null)
            lastSelectMainSkinItem.SetCheckedState(false);
        lastSelectMainSkinItem = mainSkinItem;
        lastSelectMainSkinItem.SetCheckedState(true);

        // Resets the scroll content to its origin so the new list starts at the top.
        tranSkinInfoItemGrid.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;

        switch (skinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                CarMainSkin carMainSkin = CarMainSkin.Tem(itemKey);
                // canuseskins is a '|'-separated list of skin keys, and each key is resolved with
                // SkinInfo.Tem.
                string[] carCanuseSkin = carMainSkin.canuseskins.Split('|');
                for (int j = 0; j < carCanuseSkin.Length; j++)
                {
                    SkinInfo carSkinInfo = SkinInfo.Tem(carCanuseSkin[j]);
                    SkinInfoItem carSkinInfoItem = null;
                    // Reuses the pooled entry at index j when there is one; otherwise it loads a
                    // new entry and adds it to the pool, so the pool only ever grows.
                    if (j < createSkinInfoList.Count)
                    {
                        carSkinInfoItem = createSkinInfoList[j];
                        UT_Helper.SetActive(carSkinInfoItem.gameObject, true);
                        carSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.CarSkinType, itemKey, carSkinInfo, SkinInfoItemClickCallback);
                    }
                    else
                    {
                        carSkinInfoItem = ResourcesManage.LoadPrefab<SkinInfoItem>("Prefab/UI/SkinInfoItem", tranSkinInfoItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                        carSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.CarSkinType, itemKey, carSkinInfo, SkinInfoItemClickCallback);
                        createSkinInfoList.Add(carSkinInfoItem);
                    }

                    // Every skin button starts disabled during the guide. After the loop, only the
                    // guide target is enabled again.
                    carSkinInfoItem.transform.GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();

                    // The guide target is the last skin in list order that the player can afford.
                    // guideSkinInfoItem is a field and is not cleared here, so a target from an earlier
                    // set can remain when nothing in this set is affordable.
                    if (GameData.GetGoldCoin() >= carSkinInfo.soldgoldcount) //刚好足以购买，默认的
                    {
                        guideSkinInfoItem = carSkinInfoItem;
                    }
                }
                // CreateNewTips is started by name through Invoke after 0.5 s, so renaming that
                // method breaks this call without a compile error.
                if (!GameData.GetGuideSkinShopFinish() && guideSkinInfoItem != null)
                {
                    guideSkinInfoItem.transform.GetComponent<Button>().enabled = true;
                    Invoke("CreateNewTips", 0.5f);
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                RoomMainSkin roomMainSkin = RoomMainSkin.Tem(itemKey);
                string[] roomCanuseSkin = roomMainSkin.canuseskins.Split('|');
                for (int j = 0; j < roomCanuseSkin.Length; j++)
                {
                    SkinInfo roomSkinInfo = SkinInfo.Tem(roomCanuseSkin[j]);
                    SkinInfoItem roomSkinInfoItem = null;
                    if (j < createSkinInfoList.Count)
                    {
                        roomSkinInfoItem = createSkinInfoList[j];
                        UT_Helper.SetActive(roomSkinInfoItem.gameObject, true);
                        roomSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.RoomSkinType, itemKey, roomSkinInfo, SkinInfoItemClickCallback);
                    }
                    else
                    {
                        roomSkinInfoItem = ResourcesManage.LoadPrefab<SkinInfoItem>("Prefab/UI/SkinInfoItem", tranSkinInfoItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                        roomSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.RoomSkinType, itemKey, roomSkinInfo, SkinInfoItemClickCallback);
                        createSkinInfoList.Add(roomSkinInfoItem);
                    }
                    roomSkinInfoItem.transform.GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();

                    // Uses the same affordability rule as the car branch. The last affordable skin
                    // in list order becomes the guide target.
                    if (GameData.GetGoldCoin() >= roomSkinInfo.soldgoldcount) //刚好足以购买，默认的
                    {
                        guideSkinInfoItem = roomSkinInfoItem;
                    }
                }
                // As in the car branch, only the target button is re-enabled; scrolling is set in
                // the else branch instead of inside CreateNewTips.
                if (!GameData.GetGuideSkinShopFinish() && guideSkinInfoItem != null)
                {
                    guideSkinInfoItem.transform.GetComponent<Button>().enabled = true;
                    Invoke("CreateNewTips", 0.5f);
                }
                else
                {
                    tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = GameData.GetGuideSkinShopFinish();
                    tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = GameData.GetGuideSkinShopFinish();
                }
                break;
        }
    }

    void CreateNewTips()
    {
        // During the guide, both scroll views are frozen, so the hint stays on top of its target.
        tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = GameData.GetGuideSkinShopFinish();
        tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = GameData.GetGuideSkinShopFinish();

        // The hint is positioned only when it is created. It converts the target's cost label to
        // screen space with MainCamera, then to local coordinates in the UIContainer rect.
        if (shopNewTips == null)
        {
            Vector2 tipsPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, guideSkinInfoItem.textCostGlodCoinCount.transform.position);
            Vector2 localPosition = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), tipsPosition, SceneConstant.MainCamera, out localPosition);
            shopNewTips = ResourcesManage.LoadPrefab<ShopNewTips>("Prefab/UI/ShopNewTips", transform, new Vector3(localPosition.x, localPosition.y, 0), Vector3.zero, Vector3.one);
        }
        UT_Helper.SetActive(shopNewTips.gameObject, true);
    }

    /// <summary>
    /// The type and entry of the last clicked skin. They are stored with the ID fields so that the
    /// asynchronous ad result and BuySuccessOrAdsUnlock act on it.
    /// </summary>
    private ClientApp.MainSkinType currentSelectSkinType;
    private SkinInfoItem currentSkinInfoItem;
    /// <summary>
    /// Sorts a click into one of these cases: owned and equipped (log only), owned but not equipped
    /// (equip), price zero (ad), too expensive (coin offer), or affordable (buy).
    /// BuySuccessOrAdsUnlock calls this method again after a grant, and the click then takes the
    /// equip path.
    /// </summary>
    void SkinInfoItemClickCallback(ClientApp.MainSkinType skinType, string mainSkinID, SkinInfoItem skinInfoItem)
    {
        currentSelectSkinType = skinType;
        currentSelectMainSkinID = mainSkinID;
        currentSelectSkinInfoID = skinInfoItem.skinInfo.key;
        currentSkinInfoItem = skinInfoItem;
        if (GameData.CheckSkinIsGot(currentSelectSkinType, currentSelectMainSkinID, currentSelectSkinInfoID))//已经拥有皮肤不用购买
        {
            if (GameData.CheckSkinIsUse(currentSelectSkinType, currentSelectMainSkinID, currentSelectSkinInfoID))
            {
                Debug.Log("当前皮肤正在装备着");
            }
            else
            {
                Debug.Log("场景换装...");
                switch (currentSelectSkinType)
                {
                    case ClientApp.MainSkinType.CarSkinType:
                        // Saves the new equipped skin, then refreshes every entry of the theme so
                        // each entry's display is rebuilt from the updated data.
                        GameData.SetUseCarSkin(currentSelectMainSkinID, currentSelectSkinInfoID);

                        //更新当前主题的皮肤列表
                        CarMainSkin carMainSkin = CarMainSkin.Tem(currentSelectMainSkinID);
                        string[] carCanuseSkin = carMainSkin.canuseskins.Split('|');
                        for (int j = 0; j < carCanuseSkin.Length; j++)
                        {
                            SkinInfo carSkinInfo = SkinInfo.Tem(carCanuseSkin[j]);
                            if (j < createSkinInfoList.Count)
                            {
                                UT_Helper.SetActive(createSkinInfoList[j].gameObject, true);
                                createSkinInfoList[j].SetItemInfo(ClientApp.MainSkinType.CarSkinType, currentSelectMainSkinID, carSkinInfo, SkinInfoItemClickCallback);
                            }
                            else
                            {
                                SkinInfoItem carSkinInfoItem = ResourcesManage.LoadPrefab<SkinInfoItem>("Prefab/UI/SkinInfoItem", tranSkinInfoItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                                carSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.CarSkinType, currentSelectMainSkinID, carSkinInfo, SkinInfoItemClickCallback);
                                createSkinInfoList.Add(carSkinInfoItem);
                            }
                        }

                        // Applies the skin in the scene. The panel then scales to 0 in 0.25 s,
                        // stays hidden for 1 s and scales back in over 0.25 s, about 1.5 s in all;
                        // scrolling and buttons come back only at the end.
                        SingleMono<MainSceneRootCar>.GetInstance().SetNewSkin(currentSelectMainSkinID, currentSelectSkinInfoID);
                        tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = false;
                        tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = false;

                        transform.DOScale(0, 0.25f).OnComplete(() =>
                        {
                            transform.DOScale(1, 0.25f).SetDelay(1).OnComplete(() =>
                            {
                                tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                                tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                                UT_Helper.SetActive(buttonClose.gameObject, GameData.GetGuideSkinShopFinish());
                                OpenBtnEnable();
                            });
                        });

                        break;
                    case ClientApp.MainSkinType.RoomSkinType:
                        // Mirrors the car branch, using the room skin data and the room scene
                        // root.
                        GameData.SetUseRoomSkin(currentSelectMainSkinID, currentSelectSkinInfoID);

                        //更新当前主题的皮肤列表
                        RoomMainSkin roomMainSkin = RoomMainSkin.Tem(currentSelectMainSkinID);
                        string[] roomCanuseSkin = roomMainSkin.canuseskins.Split('|');
                        for (int j = 0; j < roomCanuseSkin.Length; j++)
                        {
                            SkinInfo roomSkinInfo = SkinInfo.Tem(roomCanuseSkin[j]);
                            if (j < createSkinInfoList.Count)
                            {
                                UT_Helper.SetActive(createSkinInfoList[j].gameObject, true);
                                createSkinInfoList[j].SetItemInfo(ClientApp.MainSkinType.RoomSkinType, currentSelectMainSkinID, roomSkinInfo, SkinInfoItemClickCallback);
                            }
                            else
                            {
                                SkinInfoItem roomSkinInfoItem = ResourcesManage.LoadPrefab<SkinInfoItem>("Prefab/UI/SkinInfoItem", tranSkinInfoItemGrid, Vector3.zero, Vector3.zero, Vector3.one);
                                roomSkinInfoItem.SetItemInfo(ClientApp.MainSkinType.RoomSkinType, currentSelectMainSkinID, roomSkinInfo, SkinInfoItemClickCallback);
                                createSkinInfoList.Add(roomSkinInfoItem);
                            }
                        }

                        SingleMono<MainSceneRootRoom>.GetInstance().SetNewSkin(currentSelectMainSkinID, currentSelectSkinInfoID);
                        tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = false;
                        tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = false;

                        transform.DOScale(0, 0.25f).OnComplete(() =>
                        {
                            transform.DOScale(1, 0.25f).SetDelay(1).OnComplete(() =>
                            {
                                tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                                tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                                UT_Helper.SetActive(buttonClose.gameObject, GameData.GetGuideSkinShopFinish());
                                OpenBtnEnable();
                            });
                        });
                        break;
                }
            }
        }
        else//没有拥有皮肤需要提示
        {
            // A price of zero is handled as an ad unlock, not a purchase.
            if (skinInfoItem.skinInfo.soldgoldcount == 0)
            {
                ShowAds();
            }
            else if (skinInfoItem.skinInfo.soldgoldcount > GameData.GetGoldCoin())
            {
                // The offer panel is created at zero scale so that the linear tween grows it to
                // full size over 0.25 s.
                var watchAdsToGetGoldCoin = ResourcesManage.LoadPrefab<WatchAdsToGetGoldCoin>("Prefab/UI/WatchAdsToGetGoldCoin", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
                watchAdsToGetGoldCoin.SetData(300);

                watchAdsToGetGoldCoin.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
            }
            else
            {
                Debug.Log("购买成功！");

                // This branch is reached only when the price is at most the coin count, so the
                // balance stays non-negative. For example, 500 coins minus a price of 300 leaves
                // 200.
                GameData.SetGoldCoin(GameData.GetGoldCoin() - skinInfoItem.skinInfo.soldgoldcount);

                switch (currentSelectSkinType)
                {
                    case ClientApp.MainSkinType.CarSkinType:
                        // Skin keys are parsed as integers here, so they must be numeric or
                        // Convert.ToInt32 throws.
                        GameData.SetOwnCarSkin(currentSelectMainSkinID, Convert.ToInt32(currentSelectSkinInfoID));
                        break;
                    case ClientApp.MainSkinType.RoomSkinType:
                        GameData.SetOwnRoomSkin(currentSelectMainSkinID, Convert.ToInt32(currentSelectSkinInfoID));
                        break;
                }

                //deltaDNA 购买皮肤打点
                RenveVanHelper.GetSkin(Convert.ToInt32(currentSelectSkinInfoID), 1);

                // GetSkin receives 1 here and 2 in ShowAdsFinish, which separates a coin purchase
                // from an ad unlock.
                BuySuccessOrAdsUnlock();
            }
        }
    }

    void ShowAds()
    {
        // Only a finished ad grants the skin. The grant reads the current* fields when the
        // callback runs, not when the ad started.
        AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.SkinShopGetFreeSkin, (bool isFinish) =>
        {
            Debug.Log("播放激励视频广告完成");
            if (isFinish)
            {
                ShowAdsFinish();
            }
        });
    }

    void ShowAdsFinish()
    {
        // Grants the skin without spending coins, then joins the same completion path as a
        // purchase.
        switch (currentSelectSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                GameData.SetOwnCarSkin(currentSelectMainSkinID, Convert.ToInt32(currentSelectSkinInfoID));
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                GameData.SetOwnRoomSkin(currentSelectMainSkinID, Convert.ToInt32(currentSelectSkinInfoID));
                break;
        }

        //deltaDNA 广告领取皮肤打点
        RenveVanHelper.GetSkin(Convert.ToInt32(currentSelectSkinInfoID), 2);
        //激励视频埋点
        DeltaDNAEventHelper.TrackRewardedVideoEvent(RenveVanHelper.Level, "get_furniture", "Furniture", 1);
        BuySuccessOrAdsUnlock();
    }

    void BuySuccessOrAdsUnlock()
    {
        // Returns at once if no skin was clicked yet, since the steps below refresh and re-click
        // that entry.
        if (currentSkinInfoItem == null)
        {
            return;
        }
        // On the first grant during the guide, a second hint is placed at the close button, using
        // the same screen-to-local conversion as CreateNewTips.
        if (!GameData.GetGuideSkinShopFinish())
        {
            Vector2 tipsPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, buttonClose.transform.position);
            Vector2 localPosition = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), tipsPosition, SceneConstant.MainCamera, out localPosition);

            //新手完成
            ResourcesManage.LoadPrefab<ShopNewTipsClose>("Prefab/UI/ShopNewTipsClose", transform, new Vector3(localPosition.x, localPosition.y, 0), Vector3.zero, Vector3.one);
        }

        // This must be set before the re-entrant click and before OpenBtnEnable, so that the
        // buttons, scrolling and close button all come back enabled.
        GameData.SetGuideSkinShopFinish(true);
        if (shopNewTips != null)
        {
            Destroy(shopNewTips.gameObject);
        }

        currentSkinInfoItem.SetItemInfo(currentSelectSkinType, currentSelectMainSkinID, SkinInfo.Tem(currentSelectSkinInfoID), SkinInfoItemClickCallback);

        //刷新当前金币
        SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.RefreshGoldCoinInfo();


        // The skin is owned now, so this call takes the equip path, which starts the same scale
        // sequence this method then starts again.
        SkinInfoItemClickCallback(currentSelectSkinType, currentSelectMainSkinID, currentSkinInfoItem);

        tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = false;
        tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = false;

        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            transform.DOScale(1, 0.25f).SetDelay(1).OnComplete(() =>
            {
                tranMainSkinItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                tranSkinInfoItemGrid.parent.GetComponent<ScrollRect>().enabled = true;
                UT_Helper.SetActive(buttonClose.gameObject, GameData.GetGuideSkinShopFinish());
                OpenBtnEnable();
            });
        });
    }

    private void OpenBtnEnable()
    {
        // Walks the actual grid children, including hidden pooled entries, and sets each button
        // from the guide flag.
        for (int i = 0; i < tranMainSkinItemGrid.childCount; i++)
        {
            tranMainSkinItemGrid.GetChild(i).GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();
        }
        for (int i = 0; i < tranSkinInfoItemGrid.childCount; i++)
        {
            tranSkinInfoItemGrid.GetChild(i).GetComponent<Button>().enabled = GameData.GetGuideSkinShopFinish();
        }
    }

    void CloseCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Disabling the button blocks repeated closes while the 0.25 s scale-out runs before the
        // panel is destroyed.
        buttonClose.enabled = false;
        PBase.isShowBanner = true;
        //打开商店皮肤埋点
        SendCurrentUseSkinMT();

        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            Destroy(this.gameObject);
        });
        // When the panel was not opened from the tap-to-start page, the main page's bottom bar is
        // shown again at once.
        if (!isOpenByTapToStartPage)
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.ShowOrHideFirstPageBottom(true);
        }

        // Returns the camera to -4.28, undoing the -6.8 set in Start. The follow-up runs after 0.5
        // s, when the panel has already been destroyed.
        SceneConstant.SceneCamera.transform.DOLocalMoveZ(-4.28f, 0.5f).OnComplete(() =>
        {
            if (isOpenByTapToStartPage)
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.isEnableCameraHandle = false;
                SceneConstant.LoadingPage.WhiteEffect();
                SingleMono<ClientApp>.GetInstance().ChangeToTapToStartScene();

                UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, true);
                SingleMono<ClientApp>.GetInstance().m_kGameControler.StartLevel(ClientApp.CurrentLevelID, GameController.LevelHandleType.NormalLevel, true, true, false);
            }
            else
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.isEnableCameraHandle = true;
            }
        });
    }

    /// <summary>
    /// 在商店选择皮肤
    /// </summary>
    void SendCurrentUseSkinMT()
    {
        // Reports the equipped skin of every theme in the current category. A value of -1 means no
        // skin is equipped, and that theme is skipped.
        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                for (int i = 0; i < CarMainSkin.Lis().Count; i++)
                {
                    CarMainSkin carMainSkin = CarMainSkin.Lis()[i];
                    int usedCarSkinId = GameData.GetUseCarSkin(carMainSkin.key); //正在使用的皮肤
                    if (usedCarSkinId != -1)
                    {
                        RenveVanHelper.SaveSkin(usedCarSkinId);
                    }
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                for (int i = 0; i < RoomMainSkin.Lis().Count; i++)
                {
                    RoomMainSkin roomMainSkin = RoomMainSkin.Lis()[i];
                    int usedRoomSkinId = GameData.GetUseRoomSkin(roomMainSkin.key);//正在使用的皮肤
                    if (usedRoomSkinId != -1)
                    {
                        RenveVanHelper.SaveSkin(usedRoomSkinId);
                    }
                }
                break;
        }
    }
}
