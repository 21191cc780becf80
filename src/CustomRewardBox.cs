/*
 * Drives one of the reward boxes on the special-level result panel. SetData resets the box to its
 * closed look and links it to the owning EspecialCustomFinish and its OpenBoxItem callback. A
 * click opens the box for free while no box has been opened yet; after that it opens only once a
 * rewarded video completes. Either way, ShowAdsFinish passes the box index to the callback, and
 * the panel answers by calling OpenBoxFinish with a "type|quality|value" string. OpenBoxFinish
 * plays confetti and a sound, grants the reward through GameData and MagicTavernHelper, records
 * the event, and swaps the box image for the reward icon.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CustomRewardBox : MonoBehaviour
{
    public Image imageGetIcon;
    public Image imageBoxIcon;
    public GameObject gameObjMoney;
    public Text textMoneyValue;
    public Button buttonOpenAds;
    public GameObject gameObjOpenAdsIcon;

    /// <summary>
    /// This box's position in the panel's rewardBoxs array, passed back through boxOpen so the
    /// panel knows which box was clicked.
    /// </summary>
    int boxIndex;
    EspecialCustomFinish esCustomFinish;
    EspecialCustomFinish.OpenBoxItem boxOpen;

    /// <summary>
    /// Set to true once the box has opened. The panel reads it to skip opened boxes when it shows
    /// the ad icons.
    /// </summary>
    [HideInInspector]
    public bool isOpenBox = false;

    void Start()
    {
        buttonOpenAds.onClick.AddListener(OpenAdsCallback);
    }

    /// <summary>
    /// 设置初始显示数据
    /// </summary>
    /// <param name="isHighQuality">是否高品质宝箱</param>
    public void SetData(int boxIndex, bool isHighQuality, EspecialCustomFinish esCustomFinish,
        EspecialCustomFinish.OpenBoxItem boxOpen)
    {
        this.boxIndex = boxIndex;
        this.esCustomFinish = esCustomFinish;
        this.boxOpen = boxOpen;

        // Hides the reward icon, the money label and the ad icon so the box starts closed. The
        // sprite is "icon_libao" for high quality and "icon_libao_02" otherwise.
        UT_Helper.SetActive(imageGetIcon.gameObject, false);
        imageBoxIcon.sprite = UGUIAtlas.GetSprite(
            UGUIAtlas.AtlasType.Game, isHighQuality ? "icon_libao" : "icon_libao_02");
        imageBoxIcon.SetNativeSize();
        UT_Helper.SetActive(gameObjMoney, false);
        ShowWatchAdsIcon(false);
    }

    void OpenAdsCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // The panel's counter is 0 only before the first opening, so the first box is free and
        // every later box needs a rewarded video.
        if (esCustomFinish.currentOpenBoxCount == 0)
        {
            ShowAdsFinish();
        }
        else
        {
            ShowAds();
        }
    }

    void ShowAds()
    {
        bool isOpen = AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.
            EspecialCustomLevelGetBox, (bool isFinish)=>
        {
            Debug.Log("播放激励视频广告完成");
            // The reward is granted only when the callback's isFinish is true. A false result
            // leaves the box closed and clickable.
            if (isFinish)
            {
                ShowAdsFinish();
            }
        });
    }

    void ShowAdsFinish()
    {
        // The callback runs the panel's OpenBoxItemCallback, which calls OpenBoxFinish before
        // isOpenBox is set below. This is why the panel also excludes this box by its index when
        // it shows the ad icons.
        if (boxOpen != null)
        {
            boxOpen(boxIndex);
        }
        // Disabling the Button component stops further clicks, so the same box cannot be opened
        // twice.
        buttonOpenAds.enabled = false;
        isOpenBox = true;
    }

    public void OpenBoxFinish(string rewardInfo)
    {
        // 飘礼花
        GameObject go = ResourcesManage.LoadPrefab("Particles/lahua/Confetti",
            SceneConstant.EffectContainer.transform, new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0),
            new Vector3(2.8f, 2.8f, 2.8f));
        ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();
        if (ps != null && ps.Length > 0)
        {
            for (int j = 0; j < ps.Length; j++)
            {
                ps[j].GetComponent<Renderer>().sortingOrder = 4;
            }
        }
        go.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
        Common.PlaySoundEffect("Common:baoxiang");
        // 现实奖励品
        string[] showArray = rewardInfo.Split('|');
        EspecialCustomFinish.RewardType rewardType =
            (EspecialCustomFinish.RewardType)System.Convert.ToInt32(showArray[0]);
        switch (rewardType)
        {
            case EspecialCustomFinish.RewardType.Money:
                imageGetIcon.sprite = UGUIAtlas.GetSprite(
                    UGUIAtlas.AtlasType.Icon, "icon_qian");
                // The reward icon's first child is hidden for money and shown for colour and sugar
                // rewards, the same way the panel treats its best-prize icon.
                UT_Helper.SetActive(imageGetIcon.transform.GetChild(0).gameObject, false);
                UT_Helper.SetActive(gameObjMoney, true);
                textMoneyValue.text = showArray[2];
                int newMoney = System.Convert.ToInt32(showArray[2]);
                // The coins are added at once; the text animation below only catches up visually.
                GameData.SetGoldCoin(GameData.GetGoldCoin() + newMoney);
                DeltaDNAEventHelper.TrackRewardedVideoEvent(MagicTavernHelper.Level, "mysticalLvEnd_extraGift", "Cash", newMoney);
                // Counts the panel's gold label up from the old total (new total minus reward) to
                // the new total over 1.5 s, after a 1 s delay. For example, 1,000 plus a reward of
                // 250 counts from 1,000 to 1,250. OnComplete then writes the total from GameData
                // again.
                DOTween.To(
                    (float value)=>
                    {
                        esCustomFinish.textGoldCoinValue.text = UT_Helper.ConvertBigNumber((int)value);
                    }, GameData.GetGoldCoin()-newMoney,
                    GameData.GetGoldCoin(), 1.5f).SetDelay(1f).OnComplete(()=>
                    {
                        esCustomFinish.textGoldCoinValue.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
                    });
                // 相对于屏幕的位置
                GameObject goldCoinEffect = ResourcesManage.LoadPrefab("Particles/dianji/dianji", esCustomFinish.tranGoldCoinContent,
                    new Vector3(-53, 7, 0), Vector3.zero, Vector3.one);
                goldCoinEffect.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
                // 从金额文本向金币节点飞出
                Vector2 originScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, textMoneyValue.transform.position);
                Vector2 originLocalPosition = Vector2.zero;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(esCustomFinish.transform.GetComponent<RectTransform>(),
                    originScreenPosition, SceneConstant.MainCamera, out originLocalPosition);
                Vector2 targetScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, esCustomFinish.tranGoldCoinIcon.position);
                Vector2 targetLocalPosition = Vector2.zero;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(esCustomFinish.transform.GetComponent<RectTransform>(),
                    targetScreenPosition, SceneConstant.MainCamera, out targetLocalPosition);
                // 拖尾特效
                GameObject flyEffectCollectGo1 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", esCustomFinish.transform,
                    new Vector3(originLocalPosition.x, originLocalPosition.y, -1200), Vector3.zero, Vector3.one);
                flyEffectCollectGo1.transform.DOLocalMove(new Vector3(targetLocalPosition.x, targetLocalPosition.y, -1200), 1.2f)
                    .OnComplete(()=>
                    {
                        Destroy(flyEffectCollectGo1);
                    });
                GameObject flyEffectCollectGo2 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", esCustomFinish.transform,
                    new Vector3(originLocalPosition.x, originLocalPosition.y, -1200), Vector3.zero, Vector3.one);
                flyEffectCollectGo2.transform.DOLocalMove(new Vector3(targetLocalPosition.x, targetLocalPosition.y, -1200), 1.2f)
                    .SetDelay(0.4f).OnComplete(()=>
                    {
                        Destroy(flyEffectCollectGo2);
                    });
                GameObject flyEffectCollectGo3 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", esCustomFinish.transform,
                    new Vector3(originLocalPosition.x, originLocalPosition.y, -1200), Vector3.zero, Vector3.one);
                flyEffectCollectGo3.transform.DOLocalMove(new Vector3(targetLocalPosition.x, targetLocalPosition.y, -1200), 1.2f)
                    .SetDelay(0.8f).OnComplete(()=>
                    {
                        Destroy(flyEffectCollectGo3);
                    });
                break;
            case EspecialCustomFinish.RewardType.CreamColor:
                // showArray[2] is the colour template key that the panel chose. It is recorded as
                // unlocked in GameData and also granted once through MagicTavernHelper.
                ColorTemplate colorInfo = ColorTemplate.Tem(showArray[2]);
                imageGetIcon.sprite = UGUIAtlas.GetSprite(
                    UGUIAtlas.AtlasType.Icon, colorInfo.picture);
                UT_Helper.SetActive(imageGetIcon.transform.GetChild(0).gameObject, true);
                UT_Helper.SetActive(gameObjMoney, false);
                // 本地维护数据
                GameData.SetUnlockCreamColor(System.Convert.ToInt32(showArray[2]));
                // 游戏奖励数据结构
                MagicTavernHelper.GetCream(System.Convert.ToInt32(showArray[2]), 1);
                DeltaDNAEventHelper.TrackRewardedVideoEvent(MagicTavernHelper.Level, "mysticalLvEnd_extraGift", "Cream", 1);
                break;
            // Follows the same steps as the cream colour case, using the sugar template and the
            // sugar unlock list.
            case EspecialCustomFinish.RewardType.Suger:
                SugarTemplate sugarInfo = SugarTemplate.Tem(showArray[2]);
                imageGetIcon.sprite = UGUIAtlas.GetSprite(
                    UGUIAtlas.AtlasType.Icon, sugarInfo.picture);
                UT_Helper.SetActive(imageGetIcon.transform.GetChild(0).gameObject, true);
                UT_Helper.SetActive(gameObjMoney, false);
                GameData.SetUnlockSugar(System.Convert.ToInt32(showArray[2]));
                MagicTavernHelper.GetSugar(System.Convert.ToInt32(showArray[2]), 1);
                DeltaDNAEventHelper.TrackRewardedVideoEvent(MagicTavernHelper.Level, "mysticalLvEnd_extraGift", "Topping", 1);
                break;
        }
        // The reward icon replaces the box image, and the opened box's ad icon is hidden.
        imageGetIcon.SetNativeSize();
        UT_Helper.SetActive(imageGetIcon.gameObject, true);
        UT_Helper.SetActive(imageBoxIcon.gameObject, false);
        ShowWatchAdsIcon(false);
    }

    /// <summary>
    /// 显示广告icon
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowWatchAdsIcon(bool isShow)
    {
        // After each opening the panel turns this on for every other unopened box, marking that
        // opening it now needs a video.
        UT_Helper.SetActive(gameObjOpenAdsIcon.gameObject, isShow);
    }
}
