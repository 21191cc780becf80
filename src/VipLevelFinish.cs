/*
 * Runs the payout screen shown after a VIP level. SetData spawns the level's customer holding a
 * copy of the built ice cream, credits the coins and may grant the next unowned skin from a
 * rotating reward list. It then chains pop-in tweens that end in ShowAds, which shows the collect
 * button two seconds later. Collecting animates the coin counter and three coin trails, then
 * CustomerLeave walks the customer off, opens LevelFinish, clears the level's containers and
 * destroys this screen. currentGetGoldCount and the two box skin IDs carry state from SetData into
 * the later steps, so SetData must run before the collect button is pressed.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bonus-level payout screen. Coins are added to the saved total in SetData, before any animation,
/// so the reward is kept even if the screen is closed early.
/// </summary>
public class VipLevelFinish : MonoBehaviour
{
    public Transform tranGoldCoinContent;
    public Transform tranGoldCoinIcon;
    public Text textCurrentOwnGoldCoin;
    public Transform tranVIPCustomContent;

    public GameObject gameObjMoneyReward;
    public Transform tranMoneyIcon;
    public Transform tranMoneyContent;
    public Text textGetGoldCoinCount;

    public GameObject gameObjSkinReward;
    public Transform tranSkinContent;
    public Transform tranSkinTextContent;
    public Image imageSkinIcon;
    public Button buttonCollect;

    CustomerController customer;
    int currentGetGoldCount;

    string boxMainSkinID = string.Empty;
    string boxSkinInfoID = string.Empty;

    bool isFinishAds = false;
    static Action pr;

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
            // On notched screens the coin counter is moved to a fixed position clear of the notch.
            tranGoldCoinContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200f, -145f, 0f);
        }
        buttonCollect.onClick.AddListener(CollectCallback);

        //切换BGM
        ClientApp.GetInstance().BackToTapToStartScene();

        // Reports the level end with the VIP level ID while it is still set, before the next line
        // clears it.
        RenveVanHelper.LevelEnd(1, 0, 0, "", "", ClientApp.GetInstance().m_kGameControler.currentVipLevelID);
        // Start runs after SetData when both are called in the same frame, so SetData still reads
        // the VIP level ID before it is reset here.
        ClientApp.GetInstance().m_kGameControler.currentVipLevelID = 0;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData()
    {
        LevelTemplate tempLevel = LevelTemplate.Tem(ClientApp.GetInstance().m_kGameControler.currentLevelID);
        VipLevel vipLevelInfo = VipLevel.Tem(ClientApp.GetInstance().m_kGameControler.currentVipLevelID);

        // The customer faces the camera (rotated 180 on Y) and is scaled by 1700 because it sits
        // inside UI space.
        customer = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + vipLevelInfo.customermodel, tranVIPCustomContent, new Vector3(0f, -950f, 0), new Vector3(0, 180, 0), new Vector3(1700, 1700, 1700));
        customer.PlaySpecialShow();
        // GetComponentsInChildren includes the root, so every part of the model moves to layer 5,
        // Unity's built-in UI layer, matching the screen it is parented under.
        Transform[] customerTransforms = customer.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < customerTransforms.Length; i++)
        {
            customerTransforms[i].gameObject.layer = 5;
        }

        GameObject iceCreamCopy = null;
        //复制一个一样的struct预制件
        iceCreamCopy = UnityEngine.Object.Instantiate(ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.gameObject, customer.tranCupNode);
        UT_Helper.SetActive(iceCreamCopy, true);
        Transform[] iceCreamTransforms = iceCreamCopy.GetComponentsInChildren<Transform>();
        for (int i = 0; i < iceCreamTransforms.Length; i++)
        {
            iceCreamTransforms[i].gameObject.layer = 5;
        }
        // The small local scale offsets the parent's 1700 scale: 1700 × 0.029 gives an effective
        // scale of about 49.3.
        iceCreamCopy.transform.localPosition = new Vector3(0f, 0.06f, 0);
        iceCreamCopy.transform.localScale = new Vector3(0.029f, 0.029f, 0.029f);

        // The label shows the balance before the reward is added, and CollectCallback counts up
        // from there. For example, with a balance of 500 and a reward of 200, the label reads 500,
        // 700 is saved and currentGetGoldCount is 200.
        textCurrentOwnGoldCoin.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
        textGetGoldCoinCount.text = vipLevelInfo.getgoldcount.ToString();
        GameData.SetGoldCoin(GameData.GetGoldCoin() + vipLevelInfo.getgoldcount);
        currentGetGoldCount = vipLevelInfo.getgoldcount;

        // On true, boxMainSkinID and boxSkinInfoID hold the chosen skin. The rotation index has
        // already been saved either way.
        if (GetLevelEndBoxRewardByStorage())
        {
            UT_Helper.SetActive(gameObjSkinReward, true);
            imageSkinIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, SkinInfo.Tem(boxSkinInfoID).skinicon);
            imageSkinIcon.SetNativeSize();

            switch (ClientApp.CurrentMainSkinType)
            {
                case ClientApp.MainSkinType.CarSkinType:
                    GameData.SetOwnCarSkin(boxMainSkinID, System.Convert.ToInt32(boxSkinInfoID));
                    //获得皮肤后，适用之前设置为适用但还没有被拥有的皮肤
                    string notShowSkinID = GameData.GetLastlyGetAndUseNotShowSkinID();
                    // The stored value is expected as "main|skin". The skin stored by an earlier
                    // reward is put into use now, and the new one is stored in its place, so a car
                    // skin is applied one reward later. A room skin is applied at once.
                    if (!string.IsNullOrEmpty(notShowSkinID))
                    {
                        string[] notShowSkinIDParts = notShowSkinID.Split('|');
                        GameData.SetUseCarSkin(notShowSkinIDParts[0], notShowSkinIDParts[1]);
                    }
                    GameData.SetLastlyGetAndUseNotShowSkinID(boxMainSkinID, boxSkinInfoID);
                    break;
                case ClientApp.MainSkinType.RoomSkinType:
                    GameData.SetOwnRoomSkin(boxMainSkinID, System.Convert.ToInt32(boxSkinInfoID));
                    GameData.SetUseRoomSkin(boxMainSkinID, boxSkinInfoID);
                    GameData.SetLastlyGetAndUseNotShowSkinID(boxMainSkinID, boxSkinInfoID);
                    break;
            }

            //埋点
            RenveVanHelper.GetSkin(System.Convert.ToInt32(boxSkinInfoID), 4);
        }
        else
        {
            UT_Helper.SetActive(gameObjSkinReward, false);
        }

        // The pop-ins run one after another. Money icon (0.5 s) and money text (0.2 s), then, only
        // when a skin was granted, skin icon (0.5 s) and skin text (0.2 s). ShowAds is called once
        // at the end of either branch.
        tranMoneyIcon.DOScale(1, 0.5f).SetEase(Ease.OutBack).OnComplete(delegate ()
        {
            tranMoneyContent.DOScale(1f, 0.2f).SetEase(Ease.Linear).OnComplete(delegate ()
            {
                if (gameObjSkinReward.activeSelf)
                {
                    tranSkinContent.DOScale(1, 0.5f).SetEase(Ease.OutBack).OnComplete(delegate ()
                    {
                        tranSkinTextContent.DOScale(1f, 0.2f).SetEase(Ease.Linear).OnComplete(delegate ()
                        {
                            ShowAds();
                        });
                    });
                }
                else
                {
                    ShowAds();
                }
            });
        });
    }

    /// <summary>
    /// 当宝箱角色为未拥有皮肤时就获得，否则继续找下一个没有拥有的皮肤
    /// </summary>
    bool GetLevelEndBoxRewardByStorage()
    {
        // Flattens the owned skin IDs of every main skin of the current type into one list. Null
        // or empty lists are skipped.
        List<int> currentOwnSkin = new List<int>();

        //获得现在所有已拥有的皮肤，存进list里面
        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                for (int i = 0; i < CarMainSkin.Lis().Count; i++)
                {
                    List<int> ownedCarSkins = GameData.GetOwnCarSkin(CarMainSkin.Lis()[i].key);
                    if (ownedCarSkins != null && ownedCarSkins.Count > 0)
                    {
                        currentOwnSkin.AddRange(ownedCarSkins);
                    }
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                for (int i = 0; i < RoomMainSkin.Lis().Count; i++)
                {
                    List<int> ownedRoomSkins = GameData.GetOwnRoomSkin(RoomMainSkin.Lis()[i].key);
                    if (ownedRoomSkins != null && ownedRoomSkins.Count > 0)
                    {
                        currentOwnSkin.AddRange(ownedRoomSkins);
                    }
                }
                break;
        }

        //为当前连续过关记录添加1，从“连过一关”到“连过二关”，以此类推。
        int rewardIndex = GameData.GetLevelEndBoxRewardIndex();
        // The reward index is 1-based and wraps from Count back to 1. At most Count entries are
        // tried, and the advanced index is saved before each check, so the next call starts after
        // the entry granted here. Example with Count 5 and a stored index of 4: entry 4 is tried
        // (5 is saved), then entry 5 (1 is saved). If every entry is already owned, the index
        // comes back to where it started and the method returns false.
        for (int i = 0; i < LevelEndBoxReward.Lis().Count; i++)
        {
            LevelEndBoxReward levelEndBoxReward = LevelEndBoxReward.Tem(rewardIndex);

            rewardIndex = rewardIndex == LevelEndBoxReward.Lis().Count ? 1 : rewardIndex + 1;
            GameData.SetLevelEndBoxRewardIndex(rewardIndex);

            string mainSkinID = ClientApp.CurrentMainSkinType == ClientApp.MainSkinType.CarSkinType ? levelEndBoxReward.carmainskinid : levelEndBoxReward.roommainskinid;
            string skinID = ClientApp.CurrentMainSkinType == ClientApp.MainSkinType.CarSkinType ? levelEndBoxReward.carskinid : levelEndBoxReward.roomskinid;

            // The match is by skin ID alone, across all main skins of the current type.
            if (!currentOwnSkin.Contains(System.Convert.ToInt32(skinID)))
            {
                boxMainSkinID = mainSkinID;
                boxSkinInfoID = skinID;
                return true;
            }
        }

        Debug.Log("没有找到可以作为宝箱的皮肤");
        return false;
    }

    /// <summary>
    /// 2秒后出现继续按键，并播放插屏广告
    /// </summary>
    void ShowAds()
    {
        // The collect button is scheduled whether or not an interstitial is shown.
        Invoke("ShowContinueBtn", 2f);
        if (ClientApp.IsCanPlayAds())
        {
            bool isHasAds = AdsManager.ShowInterstitialAds(AdsManager.EInserType.VipLevelFinish, delegate ()
            {
                //手动广告
                Debug.Log("播放插屏广告完成");
            });
        }
    }

    void ShowContinueBtn()
    {
        UT_Helper.SetActive(buttonCollect.gameObject, true);
        buttonCollect.transform.DOScale(1, 0.2f);
    }

    void CollectCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Hiding the button stops a second tap from replaying the collect sequence.
        UT_Helper.SetActive(buttonCollect.gameObject, false);

        //现有游戏币数量读条表现
        DOTween.To(delegate (float value)
        {
            // Tweens from balance minus reward up to the saved balance over 1.5 s after a 1 s
            // delay. The cast truncates, so OnComplete writes the exact final value.
            textCurrentOwnGoldCoin.text = UT_Helper.ConvertBigNumber((int)value);
        }, GameData.GetGoldCoin() - currentGetGoldCount, GameData.GetGoldCoin(), 1.5f).SetDelay(1f).OnComplete(delegate ()
        {
            textCurrentOwnGoldCoin.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
        });

        GameObject clickEffect = ResourcesManage.LoadPrefab("Particles/dianji/dianji", tranGoldCoinContent, new Vector3(-53f, 7f, 0), Vector3.zero, Vector3.one);
        clickEffect.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        //粒子集合效果
        Vector2 startScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, textGetGoldCoinCount.transform.position);
        Vector2 startLocalPosition = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.GetComponent<RectTransform>(), startScreenPosition, SceneConstant.MainCamera, out startLocalPosition);

        Vector2 endScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, tranGoldCoinIcon.position);
        Vector2 endLocalPosition = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.GetComponent<RectTransform>(), endScreenPosition, SceneConstant.MainCamera, out endLocalPosition);
        GameObject flyEffectCollectGo1 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", transform, new Vector3(startLocalPosition.x, startLocalPosition.y, -1200f), Vector3.zero, Vector3.one);
        flyEffectCollectGo1.transform.DOLocalMove(new Vector3(endLocalPosition.x, endLocalPosition.y, -1200f), 1.2f, false).OnComplete(delegate ()
        {
            GameObject.Destroy(flyEffectCollectGo1);
        });

        // The three trails each take 1.2 s and start 0.4 s apart.
        GameObject flyEffectCollectGo2 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", transform, new Vector3(startLocalPosition.x, startLocalPosition.y, -1200f), Vector3.zero, Vector3.one);
        flyEffectCollectGo2.transform.DOLocalMove(new Vector3(endLocalPosition.x, endLocalPosition.y, -1200f), 1.2f, false).SetDelay(0.4f).OnComplete(delegate ()
        {
            GameObject.Destroy(flyEffectCollectGo2);
        });

        GameObject flyEffectCollectGo3 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", transform, new Vector3(startLocalPosition.x, startLocalPosition.y, -1200f), Vector3.zero, Vector3.one);
        // The last trail lands at 2.0 s and triggers the customer's exit, so the exit depends on
        // this tween completing.
        flyEffectCollectGo3.transform.DOLocalMove(new Vector3(endLocalPosition.x, endLocalPosition.y, -1200f), 1.2f, false).SetDelay(0.8f).OnComplete(delegate ()
        {
            GameObject.Destroy(flyEffectCollectGo3);

            CustomerLeave();
        });
    }

    void CustomerLeave()
    {
        //VIP角色的表现
        customer.transform.DOLocalRotate(new Vector3(0f, 90f, 0f), 0.25f).OnComplete(delegate ()
        {
            customer.PlayCupWalk();
            customer.transform.DOLocalMoveX(1500, 1.25f).OnComplete(delegate ()
            {
                //显示主角色
                UT_Helper.SetActive(ClientApp.GetInstance().m_kGameControler.tranCustomerContent.gameObject, true);
                //进入下一关
                LevelFinish levelFinish = ResourcesManage.LoadPrefab<LevelFinish>("Prefab/UI/LevelFinish", SceneConstant.UIContainer.transform, new Vector3(0, 0, -500), Vector3.zero, Vector3.zero);
                levelFinish.SetData();
                levelFinish.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);

                //销毁特效
                while (SceneConstant.EffectContainer.transform.childCount > 0)
                {
                    GameObject.DestroyImmediate(SceneConstant.EffectContainer.transform.GetChild(0).gameObject);
                }

                //系绳模型与冰淇淋杯同时销毁
                while (ClientApp.GetInstance().m_kGameControler.tranTangLiContent.childCount > 0)
                {
                    GameObject.DestroyImmediate(ClientApp.GetInstance().m_kGameControler.tranTangLiContent.GetChild(0).gameObject);
                }
                //SphereItem 移回 tranTangLiContent 并回收，其余直接销毁
                while (ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.childCount > 0)
                {
                    // Reparenting removes the sphere from tranAllIceCreamContent, which is what
                    // lets this loop move on to the next child.
                    if (ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.GetChild(0).tag == "SphereItem")
                    {
                        Transform sphereItem = ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.GetChild(0);
                        sphereItem.SetParent(ClientApp.GetInstance().m_kGameControler.tranTangLiContent);
                        PrefabController.GetInstance().removePrefab(sphereItem);
                        continue;
                    }
                    GameObject.DestroyImmediate(ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.GetChild(0).gameObject);
                }

                //销毁自己
                GameObject.Destroy(this.gameObject);
            });
        });
    }
}
