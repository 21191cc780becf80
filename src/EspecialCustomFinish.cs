/*
 * Runs the result panel shown after a special level. Start adjusts the layout for notched screens,
 * starts the first customer's special show, and places a copy of the ice cream in that customer's
 * cup. SetData builds one reward string per box, picks the best one for the best-prize icon, and
 * moves it into the slot named by the level's bastrewardindex. Each box opening comes back through
 * OpenBoxItemCallback, which hands out rewards in opening order. The skip button appears 2 s after
 * the first opening; it may show an interstitial ad and then replaces this panel with LevelFinish.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 完成特殊关卡结算Prefab：EspecialCustomFinish
/// </summary>
public class EspecialCustomFinish : MonoBehaviour
{
    public Text textLevelValue;
    public Transform tranGoldCoinContent;
    public Transform tranGoldCoinIcon;
    public Text textGoldCoinValue;
    public Image imageBastPrize;
    public CustomRewardBox[] rewardBoxs;
    public Button buttonSkip;

    /// <summary>
    /// Holds one "type|quality|value" string per box, filled by SetData. OpenBoxItemCallback hands
    /// these out by opening order, not by box, and the array holds exactly three entries.
    /// </summary>
    [HideInInspector]
    public string[] boxInfos = new string[3];
    /// <summary>
    /// Counts the boxes opened so far, from 0 to 3. CustomRewardBox reads it so that only the first
    /// opening is free.
    /// </summary>
    [HideInInspector]
    public int currentOpenBoxCount = 0;
    /// <summary>
    /// True for levels whose isespeciallevel is "1"; it selects the A or the B interstitial type
    /// when skipping.
    /// </summary>
    bool isCustomA = false;

    /// <summary>
    /// These values match the first field of the reward strings and the rewardtype column of
    /// RewardTemplate.
    /// </summary>
    public enum RewardType
    {
        Money = 1,
        CreamColor = 2,
        Suger = 3,
    }

    void Awake()
    {
        UT_Helper.LoadStaticText(gameObject);
    }

    void Start()
    {
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport())
        {
            textLevelValue.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -165, 0);
            tranGoldCoinContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200, -145, 0);
        }
        buttonSkip.onClick.AddListener(SkipCallback);
        // The skip button starts hidden at half scale; ShowSkipBtn later shows it and scales it up
        // to 1.
        UT_Helper.SetActive(buttonSkip.gameObject, false);
        buttonSkip.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].PlaySpecialShow();

        //冰淇淋模型
        GameObject iceCreamCopy = null;
        // Instantiates a copy of the whole ice cream container under the first customer's cup
        // node; the original stays where it is.
        iceCreamCopy = GameObject.Instantiate(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranAllIceCreamContent.gameObject
            , SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].tranCupNode);
        UT_Helper.SetActive(iceCreamCopy, true);

        Transform[] transforms = iceCreamCopy.GetComponentsInChildren<Transform>();
        // Moves every transform in the copy, including its root, to layer 8.
        for (int i = 0; i < transforms.Length; i++)
        {
            transforms[i].gameObject.layer = 8;
        }

        iceCreamCopy.transform.localPosition = new Vector3(0, 0.066f, 0);
        iceCreamCopy.transform.localScale = new Vector3(0.029f, 0.029f, 0.029f);
    }

    public void SetData()
    {
        textLevelValue.text = string.Format((Common.GetString("@1023")),
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID.ToString());
        textGoldCoinValue.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
        LevelTemplate levelInfo = LevelTemplate.Tem(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID);
        bool isHighQuality = false;
        // A level whose isespeciallevel is neither "1" nor "2" keeps low-quality boxes and leaves
        // isCustomA false.
        if (levelInfo.isespeciallevel.Equals("1"))
        {
            isHighQuality = false;
            isCustomA = true;
        }
        else if (levelInfo.isespeciallevel.Equals("2"))
        {
            isHighQuality = true;
            isCustomA = false;
        }
        // especiallevelreward lists reward template IDs separated by '|', one per box. Its count
        // should not exceed rewardBoxs or boxInfos, and it must fill all three entries for the
        // best-reward search below.
        string[] rewardID = levelInfo.especiallevelreward.Split('|');
        for (int i = 0; i < rewardID.Length; i++)
        {
            rewardBoxs[i].SetData(i, isHighQuality, this, OpenBoxItemCallback);
            RewardTemplate rewardInfo = RewardTemplate.Tem(rewardID[i]);
            switch ((RewardType)System.Convert.ToInt32(rewardInfo.rewardtype))
            {
                case RewardType.Money:
                    // Money gets quality 0, so any colour or sugar reward ranks above it. For
                    // example, a money reward of 500 becomes "1|0|500".
                    boxInfos[i] = 1 + "|" + 0 + "|" + rewardInfo.rewarddata.ToString();
                    break;
                case RewardType.CreamColor:
                    // When no locked colour of this quality is left, the search returns 0 and the
                    // box falls back to the template's coin amount.
                    int colorRewardID = GetRewardCreamColorID(rewardInfo.quality); // 奖励奶油颜色 从本地维护数据获取
                    if (colorRewardID != 0)
                    {
                        ColorTemplate colorInfo = ColorTemplate.Tem(colorRewardID);
                        boxInfos[i] = 2 + "|" + rewardInfo.quality + "|" + colorInfo.key;
                    }
                    else
                    {
                        boxInfos[i] = 1 + "|" + 0 + "|" + rewardInfo.rewarddata; // 钱币
                    }
                    break;
                case RewardType.Suger:
                    int sugarRewardID = GetRewardSugarID(rewardInfo.quality);
                    if (sugarRewardID != 0)
                    {
                        SugarTemplate sugarInfo = SugarTemplate.Tem(sugarRewardID);
                        boxInfos[i] = 3 + "|" + rewardInfo.quality + "|" + sugarInfo.key;
                    }
                    else
                    {
                        boxInfos[i] = 1 + "|" + 0 + "|" + rewardInfo.rewarddata; // 钱币
                    }
                    break;
            }
        }
        // 按品质选出最佳奖励
        int bestIndex = 0;
        // The best reward has the highest quality (the second field). On equal quality the larger
        // third field wins, and on a full tie the earlier box wins. Example: with "1|0|500",
        // "2|3|12" and "3|3|7", box 1 beats box 0 on quality; box 2 ties on quality but 7 < 12, so
        // bestIndex is 1.
        for (int i = 1; i < boxInfos.Length; i++)
        {
            if (System.Convert.ToInt32(boxInfos[i].Split('|')[1]) > System.Convert.ToInt32(boxInfos[bestIndex].Split('|')[1]))
            {
                bestIndex = i;
            }
            else if (System.Convert.ToInt32(boxInfos[i].Split('|')[1]) == System.Convert.ToInt32(boxInfos[bestIndex].Split('|')[1]))
            {
                if (System.Convert.ToInt32(boxInfos[i].Split('|')[2]) > System.Convert.ToInt32(boxInfos[bestIndex].Split('|')[2]))
                {
                    bestIndex = i;
                }
            }
        }
        // 显示最佳奖励图标
        string[] bestRewardParts = boxInfos[bestIndex].Split('|');
        switch ((RewardType)System.Convert.ToInt32(bestRewardParts[0]))
        {
            case RewardType.Money:
                imageBastPrize.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, "icon_qian");
                UT_Helper.SetActive(imageBastPrize.transform.GetChild(0).gameObject, false);
                break;
            case RewardType.CreamColor:
                imageBastPrize.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,
                    ColorTemplate.Tem(bestRewardParts[2]).picture);
                UT_Helper.SetActive(imageBastPrize.transform.GetChild(0).gameObject, true);
                break;
            case RewardType.Suger:
                imageBastPrize.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,
                    SugarTemplate.Tem(bestRewardParts[2]).picture);
                UT_Helper.SetActive(imageBastPrize.transform.GetChild(0).gameObject, true);
                break;
        }
        imageBastPrize.SetNativeSize();
        // Swaps the best reward into slot bastrewardindex - 1, since bastrewardindex counts from
        // 1. Openings take boxInfos[currentOpenBoxCount], so the Nth box opened gets the best
        // reward: bastrewardindex 3 gives it on the third opening, whichever box is clicked.
        string strInfo = boxInfos[levelInfo.bastrewardindex - 1];
        boxInfos[levelInfo.bastrewardindex - 1] = boxInfos[bestIndex];
        boxInfos[bestIndex] = strInfo;
    }

    /// <summary>
    /// 获取一个可以使用的我奶油颜色
    /// 优先通过解锁序列获取
    /// </summary>
    /// <param name="quality"></param>
    int GetRewardCreamColorID(int quality)
    {
        List<int> unlocks = GameData.GetUnlockCreamColor();
        int rewardIndex = GameData.GetBoxCreamColorRewardIndex();
        // Walks the colour list at most once around, starting at the saved 1-based index and
        // wrapping from Count back to 1. With 10 colours and a saved index of 10, it checks item
        // 10 and then saves 1. The index is saved after every step, so the next search starts
        // after the last colour it examined, whether or not that colour was returned.
        for (int i = 0; i < ColorTemplate.Lis().Count; i++)
        {
            ColorTemplate temItem = ColorTemplate.Lis()[rewardIndex - 1];
            rewardIndex = rewardIndex == ColorTemplate.Lis().Count ? 1 : rewardIndex + 1;
            GameData.SetBoxCreamColorRewardIndex(rewardIndex);
            // A colour qualifies when its quality matches, its useinleveltype is 1 and it is not
            // yet unlocked. The method returns that colour's key, or 0 when no colour qualifies.
            if ((quality == temItem.quality) && temItem.useinleveltype == 1 && !unlocks.Contains(System.Convert.ToInt32(temItem.key)))
            {
                return System.Convert.ToInt32(temItem.key);
            }
        }
        Debug.Log("没有找到可以作为奖励的奶油颜色");
        return 0;
    }

    /// <summary>
    /// 获取一个可以使用的糖果装饰
    /// 优先获取解锁序列中没有的
    /// </summary>
    /// <param name="quality"></param>
    int GetRewardSugarID(int quality)
    {
        List<int> unlocks = GameData.GetUnlockSugar();
        int rewardIndex = GameData.GetBoxSugarRewardIndex();
        // Uses the same wrapping search as GetRewardCreamColorID, over the sugar templates and
        // their own saved index.
        for (int i = 0; i < SugarTemplate.Lis().Count; i++)
        {
            SugarTemplate temItem = SugarTemplate.Lis()[rewardIndex - 1];
            rewardIndex = rewardIndex == SugarTemplate.Lis().Count ? 1 : rewardIndex + 1;
            GameData.SetBoxSugarRewardIndex(rewardIndex);
            if ((quality == temItem.quality) && temItem.useinleveltype == 1 && !unlocks.Contains(System.Convert.ToInt32(temItem.key)))
            {
                return System.Convert.ToInt32(temItem.key);
            }
        }
        Debug.Log("没有找到可以作为奖励的糖粒装饰物");
        return 0;
    }

    /// <summary>
    /// The signature of the callback that each CustomRewardBox receives in SetData.
    /// </summary>
    public delegate void OpenBoxItem(int boxIndex);
    void OpenBoxItemCallback(int boxIndex)
    {
        // Stops a fourth opening, because boxInfos holds only three entries.
        if (currentOpenBoxCount >= 3)
        {
            Debug.Log("开宝箱数超过上限，最大为3个");
            return;
        }
        // The reward follows the opening order, not the clicked box: the first box opened gets
        // boxInfos[0], the second gets boxInfos[1], and so on.
        rewardBoxs[boxIndex].OpenBoxFinish(boxInfos[currentOpenBoxCount]);
        for (int i = 0; i < rewardBoxs.Length; i++)
        {
            if (rewardBoxs[i].isOpenBox)
            {
                continue;
            }
            // The clicked box still has isOpenBox false here, because CustomRewardBox sets it only
            // after this callback returns, so it is excluded by its index.
            if (i != boxIndex)
            {
                rewardBoxs[i].ShowWatchAdsIcon(true);
            }
        }
        // Only the first opening schedules the skip button, 2 s later. Invoke looks up ShowSkipBtn
        // by its name.
        if (currentOpenBoxCount == 0)
        {
            Invoke("ShowSkipBtn", 2f);
        }
        currentOpenBoxCount++;
    }

    void ShowSkipBtn()
    {
        UT_Helper.SetActive(buttonSkip.gameObject, true);
        buttonSkip.transform.DOScale(1f, 0.2f);
    }

    void SkipCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // An interstitial is tried only when ads may play, fewer than two boxes were opened, and
        // the A/B test value is 1041. isCustomA picks the A or B placement.
        if (ClientApp.IsCanPlayAds() && currentOpenBoxCount < 2 && ClientApp.ABTestData_Confversion == 1041)
        { 
            bool isShow = AdsManager.ShowInterstitialAds(isCustomA ? AdsManager.EInserType.
                SkipEspecialCustomA : AdsManager.EInserType.SkipEspecialCustomB, () =>
            {
                Debug.Log("播放插屏广告完成");
                AdsFinish();
            });
            // When the ad cannot be shown, the panel moves on at once instead of waiting for the
            // callback.
            if (!isShow)
                AdsFinish();
        }
        else
        {
            AdsFinish();
        }
    }

    void AdsFinish()
    {
        // Ends the customer's special show, opens LevelFinish at scale zero, grows it to full size
        // over 0.25 s, and then destroys this panel.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].ChangeSpecialShow();
        LevelFinish levelFinish = ResourcesManage.LoadPrefab<LevelFinish>("Prefab/UI/LevelFinish",
            SceneConstant.UIContainer.transform, new Vector3(0, 0, -500), Vector3.zero, Vector3.zero);
        levelFinish.SetData();
        levelFinish.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
        Destroy(gameObject);
    }
}
