/*
 * Runs the level-complete screen: when it starts it updates unlock and guide progress, pays the
 * star-based gold reward, and plays a timed sequence of coroutines and tweens. Start sets the
 * shared state (isFirstUnLock, isMaxLevel, starCount, isDrinkColorUnlock, the guide flags) and
 * launches ShowSuccessEffect. That coroutine clones the scene models into the panel, advances the
 * level counters and chains into ShowStarEffect. ShowStarEffect reveals the score items and stars
 * through OneGetItem, then, after an optional interstitial ad, calls ShowContinueBtn. The restart
 * and continue callbacks read the state Start recorded, route to the next screen, destroy the
 * panel and clear the cloned models with DisposeModel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameFinishPanel : MonoBehaviour
{

    public Text textPageLevel;
    public Transform tranGoldCoinContent;
    public Transform tranGoldCoinIcon;
    public Text currentGoldCoin;
    public GameObject[] starGos;

    public Transform tranLeftModel;
    public Transform tranRightModel;
    public RectTransform rectTranTextBg;
    public GameObject textContentGo;
    public Text levelFinishText;

    public GameFinishGetItem[] useSkinGetItems;

    public GameObject gameObjShowProgress;
    public Image imageCurrentProgress;
    public Transform tranJinDuTiao;
    public Image imageCurrentGetIcon;
    public Text textCurrentPercent;

    public Button restartBtn;
    public Button continueBtn;

    /// <summary>
    /// Gold paid by star count, indexed by starCount - 1: one star gives 30, two give 40, three
    /// give 50.
    /// </summary>
    int[] getGoldCountByStarCount = new int[] { 30, 40, 50 };

    int getScore;
    int starCount;
    int getStateCount;
    /// <summary>
    /// Holds three entries; no method in this class reads or writes it.
    /// </summary>
    bool[] getItemIsChecked = new bool[3];

    int watchAdsGetExtraGoldCoinCount;
    bool isGotExtraGoldCoin;

    GameObject leftModelGo;
    GameObject rightModelGo;

    /// <summary>
    /// True only when the level just finished was the highest unlocked one, meaning it was
    /// completed for the first time; ContinueBtnCallback uses it to decide whether to open the
    /// collection page.
    /// </summary>
    bool isFirstUnLock;
    bool isMaxLevel;
    int getBaseGoldCoin;
    /// <summary>
    /// Set once the current icon's unlock percentage reaches 100%. In the animated path it is set
    /// only when the progress tween completes.
    /// </summary>
    bool isDrinkColorUnlock;

    /// <summary>
    /// Both guide flags record that this panel was the one that marked a guide step finished, so
    /// RestartLevelCallback can clear exactly those steps again.
    /// </summary>
    bool isFinishGuideLevel;
    bool isFinishGuideStage;

    /// <summary>
    /// Number of stars revealed so far by OneGetItem; it is 1-based when used as an index into
    /// starGos.
    /// </summary>
    int currentGetStars;

    /// <summary>
    /// Ensures ShowContinueBtn runs its body once, although the ad flow can call it up to three
    /// times.
    /// </summary>
    bool isShowContinue = false;

    private void Awake()
    {
        UT_Helper.LoadStaticText(gameObject);
    }

    void Start()
    {
        // On notched screens the level title and gold counter are pushed further down so they
        // clear the notch.
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport())
        {
            textPageLevel.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -170, 0);
            tranGoldCoinContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200, -145, 0);
        }

        if (!GameData.GetGuideLevelFinish())
        {
            isFinishGuideLevel = true;
            GameData.SetGuideLevelFinish(true);
        }

        // The stage guide is marked finished only from level 2 onward, and only if it was not
        // already set.
        if ((SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID >= 2) && !GameData.GetGuideStageFinish())
        {
            isFinishGuideStage = true;
            GameData.SetGuideStageFinish(true);
        }

        SingleMono<ClientApp>.GetInstance().BackToTapToStartScene();
        UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, true);

        continueBtn.onClick.AddListener(ContinueBtnCallback);
        restartBtn.onClick.AddListener(RestartLevelCallback);

        // The buttons start hidden at half scale; SetCheckedEffect later shows them and scales
        // them to 1.
        UT_Helper.SetActive(continueBtn.gameObject, false);
        continueBtn.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        UT_Helper.SetActive(restartBtn.gameObject, false);
        restartBtn.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        EventTrackingHelper.TrackLevelAchievedEvent(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID + 1000);
        textPageLevel.text = string.Format(Common.GetString("@1023"), (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID).ToString());

        currentGoldCoin.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());

        if (ClientApp.UnlockedMaxLevel == SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID)
        {
            isFirstUnLock = true;
        }
        else
        {
            isFirstUnLock = false;
        }

        // The last level of the last main-level template is the final level; there is no later
        // icon to progress toward, so the progress bar is hidden.
        if (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID == Convert.ToInt32(MainLevelTemplate.Lis()[MainLevelTemplate.Lis().Count - 1].slevelend))
        {
            isMaxLevel = true;
        }

        ClientApp.UnlockedMaxLevel = SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID + 1;
        SingleMono<ClientApp>.GetInstance().AddNewUnLockedIcecream(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID);

        starCount = SingleMono<ClientApp>.GetInstance().m_kGameControler.CurrentLevelGetStarCount();

        if (isMaxLevel)
        {
            UT_Helper.SetActive(gameObjShowProgress, false);
        }
        else
        {
            UT_Helper.SetActive(gameObjShowProgress, true);

            IconTemplate curIconTemplate = IconTemplate.Tem(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID);
            imageCurrentGetIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, curIconTemplate.picture);

            if (isFirstUnLock)
            {
                // Only unlock type "1" shows the progress bar. Percentages are stored as whole
                // numbers, so "40" becomes 0.4.
                if (curIconTemplate.unlocktype.Equals("1"))
                {
                    float startAmount = 0;
                    float endAmount = 0;

                    endAmount = Convert.ToSingle(curIconTemplate.percentage) / 100;

                    if (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID == 1)
                    {
                        startAmount = 0;
                    }
                    else
                    {
                        IconTemplate lastIconTemplate = IconTemplate.Tem(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID - 1);
                        // Consecutive levels that share the same icon number build on one bar, so
                        // the bar starts from the previous level's percentage. Example: previous
                        // 40 and current 70 animate 40% to 70%. A new icon starts from 0.
                        if (curIconTemplate.number == lastIconTemplate.number)
                        {
                            startAmount = Convert.ToSingle(lastIconTemplate.percentage) / 100;
                        }
                        else
                        {
                            startAmount = 0;
                        }
                    }

                    // When the start and end match, nothing animates; the bar and label are set
                    // directly.
                    if (startAmount == endAmount)
                    {
                        imageCurrentProgress.fillAmount = endAmount;
                        textCurrentPercent.text = ((int)(endAmount * 100)).ToString() + "%";

                        if (endAmount >= 1)
                        {
                            isDrinkColorUnlock = true;
                        }
                    }
                    else
                    {
                        Common.PlaySoundEffect("Common:ding");

                        // The marker travels vertically from -165 at 0% to +165 at 100% (330 units
                        // in all); at 0.5 it sits at y 0.
                        tranJinDuTiao.localPosition = new Vector3(0, -165 + 330 * startAmount, 0);
                        imageCurrentProgress.fillAmount = startAmount;
                        // The bar tween and the text tween share the same 0.5 s delay and 1.5 s
                        // duration, so the marker and the label move together.
                        DOTween.To(value =>
                        {
                            imageCurrentProgress.fillAmount = value;
                            UT_Helper.SetActive(tranJinDuTiao.gameObject, true);
                            tranJinDuTiao.localPosition = new Vector3(0, -165 + 330 * value, 0);
                        }, startAmount, endAmount, 1.5f).SetDelay(0.5f).OnComplete(() =>
                        {
                            UT_Helper.SetActive(tranJinDuTiao.gameObject, false);

                            if (endAmount >= 1)
                            {
                                Common.PlaySoundEffect("Common:bing");
                                isDrinkColorUnlock = true;
                            }
                        });

                        textCurrentPercent.text = ((int)(startAmount * 100)).ToString() + "%";
                        DOTween.To(value =>
                        {
                            textCurrentPercent.text = ((int)(value * 100)).ToString() + "%";
                        }, startAmount, endAmount, 1.5f).SetDelay(0.5f);
                    }
                }
                else
                {
                    UT_Helper.SetActive(gameObjShowProgress, false);
                }


            }
            else
            {
                // UnlockedMaxLevel already equals currentLevelID + 1 here. Once that exceeds the
                // number of level templates, the bar is hidden on replays of the last levels.
                if (ClientApp.UnlockedMaxLevel > LevelTemplate.Lis().Count)
                {
                    UT_Helper.SetActive(gameObjShowProgress, false);
                }
                else
                {
                    float endAmount = 0;
                    endAmount = Convert.ToSingle(curIconTemplate.percentage) / 100;
                    imageCurrentProgress.fillAmount = endAmount;
                    textCurrentPercent.text = ((int)(endAmount * 100)).ToString() + "%";

                    if (endAmount >= 1)
                    {
                        isDrinkColorUnlock = true;
                    }
                }
            }
        }


        // The pool of headline texts is keyed by star count, and one of them is picked at random.
        List<string> finishShowTexts = SingleMono<ClientApp>.GetInstance().m_kGameControler.LevelFinishShowTextsByGetStarDic[starCount];
        SetLevelFinishHead(finishShowTexts[UnityEngine.Random.Range(0, finishShowTexts.Count)]);

        //获取关卡奖励数据
        getBaseGoldCoin = getGoldCountByStarCount[starCount - 1];

        // The reward is saved at once. The star animation in OneGetItem only changes the displayed
        // number and does not add gold again.
        GameData.SetGoldCoin(GameData.GetGoldCoin() + getBaseGoldCoin);

        StartCoroutine(ShowSuccessEffect());
        // The first customer receives the ice-cream content object; this runs right after
        // ShowSuccessEffect is started, before its 0.1 s wait ends.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].GetCupInHand(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranAllIceCreamContent.gameObject);

        RenveVanHelper.LevelEnd(1, starCount, getScore / 100f, string.Empty, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelUseCupCreamSugarID, 0);
    }

    void SetFinishLevelStateAndExtraGoldCoin()
    {
    }

    /// <summary>
    /// Maps getStateCount to a bonus: 0 gives 2, 1 gives 4, 2 gives 7, 3 gives 10, and any other
    /// value gives 0.
    /// </summary>
    int GetExtraGoldCoin()
    {
        int extraGoldCoin = 0;

        switch (getStateCount)
        {
            case 0:

                extraGoldCoin = 2;

                break;

            case 1:

                extraGoldCoin = 4;

                break;

            case 2:

                extraGoldCoin = 7;

                break;

            case 3:

                extraGoldCoin = 10;

                break;

            default:

                break;
        }

        return extraGoldCoin;
    }

    /// <summary>
    /// Waits 1.5 s, then shows both buttons and grows them from the 0.5 scale set in Start to full
    /// size over 0.2 s.
    /// </summary>
    IEnumerator SetCheckedEffect()
    {
        yield return new WaitForSeconds(1.5f);
        UT_Helper.SetActive(continueBtn.gameObject, true);
        continueBtn.transform.DOScale(1, 0.2f);

        UT_Helper.SetActive(restartBtn.gameObject, true);
        restartBtn.transform.DOScale(1, 0.2f);
    }

    IEnumerator ShowSuccessEffect()
    {
        // The short wait lets the scene objects settle before CopyModelToCompare clones them.
        yield return new WaitForSeconds(0.1f);

        CopyModelToCompare();

        // Waits one frame after cloning before the level state changes.
        yield return null;

        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.Levelout;

        switch (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelHandleType)
        {
            case GameController.LevelHandleType.NormalLevel:
                // Moves to the next level. The small-level index counts positions inside the
                // current main level, and the last position equals slevelend - slevelstart.
                // Example: a main level from 6 to 10 has last index 4, so index 4 rolls over to
                // the next main level at index 0. RestartLevelCallback undoes this step exactly,
                // so both must stay symmetric.
                ClientApp.CurrentLevelID ++;
                MainLevelTemplate curMainLevelTemplate = MainLevelTemplate.Tem(ClientApp.CurrentMainLevelID);
                if (ClientApp.CurrentSmallLevelIndex >= Convert.ToInt32(curMainLevelTemplate.slevelend) - Convert.ToInt32(curMainLevelTemplate.slevelstart))
                {
                    ClientApp.CurrentMainLevelID ++;
                    ClientApp.CurrentSmallLevelIndex = 0;
                }
                else
                {
                    ClientApp.CurrentSmallLevelIndex ++;
                }
                break;
            case GameController.LevelHandleType.TastePanelLevel:
                break;
            case GameController.LevelHandleType.EspecialLevel:
                break;
            case GameController.LevelHandleType.MysticLevel:
                break;
        }

        if (ClientApp.IsShowFirstTimeRate())
        {
            Common.ShowFirstTimeRate();
        }

        if (ClientApp.IsShowNotification())
        {
            Common.ShowRegisterNotification();
        }

        StartCoroutine(ShowStarEffect());
    }

    /// <summary>
    /// Clones the level showcase into the left anchor and the player's ice-cream content into the
    /// right anchor, then hides the originals. Every cloned transform moves to layer 5 (Unity's
    /// built-in UI layer) so it renders with the panel. The clones use large scales (100 and 70) so
    /// world-sized models appear at a visible size in UI space.
    /// </summary>
    void CopyModelToCompare()
    {
        leftModelGo = new GameObject();
        leftModelGo.transform.SetParent(tranLeftModel);
        // leftModelGo is reassigned to the clone here; DisposeModel later works on this clone's
        // children.
        leftModelGo = Instantiate(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranLevelShowContent.gameObject, tranLeftModel);
        UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranLevelShowContent.gameObject, false);
        Transform[] childTrans = leftModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < childTrans.Length; i++)
        {
            childTrans[i].gameObject.layer = 5;
        }
        leftModelGo.transform.localPosition = new Vector3(0, 0, -200);
        leftModelGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        leftModelGo.transform.localScale = new Vector3(100, 100, 100);

        rightModelGo = new GameObject();
        rightModelGo.transform.SetParent(tranRightModel);
        rightModelGo = Instantiate(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranAllIceCreamContent.gameObject, tranRightModel);
        UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranAllIceCreamContent.gameObject, false);
        Transform[] childTrans2 = rightModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < childTrans2.Length; i++)
        {
            childTrans2[i].gameObject.layer = 5;
        }
        // The right model is lifted 76 units and tilted -8 degrees around Z.
        rightModelGo.transform.localPosition = new Vector3(0, 76, -200);
        rightModelGo.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -8));
        rightModelGo.transform.localScale = new Vector3(70, 70, 70);        
    }


    /// <summary>
    /// Reveals up to three score items with 0.4 s gaps between them; each item gets OneGetItem as
    /// its callback. An item whose score is 0 is skipped.
    /// </summary>
    IEnumerator ShowStarEffect()
    {
        yield return new WaitForSeconds(0.8f);
        int getFlavorScore = SingleMono<ClientApp>.GetInstance().m_kGameControler.CalculateFlavorScore();
        if (getFlavorScore > 0)
        {
            useSkinGetItems[0].SetData(getFlavorScore, OneGetItem);
            yield return new WaitForSeconds(0.4f);
        }
        int getSkillScore = SingleMono<ClientApp>.GetInstance().m_kGameControler.CalculateSkillScore();
        if (getSkillScore > 0)
        {
            useSkinGetItems[1].SetData(getSkillScore, OneGetItem);
            yield return new WaitForSeconds(0.4f);
        }
        int getDecorationScore = SingleMono<ClientApp>.GetInstance().m_kGameControler.CalculateDecorationScore();
        if (getDecorationScore > 0)
        {
            useSkinGetItems[2].SetData(getDecorationScore, OneGetItem);
        }
        yield return new WaitForSeconds(0.5f);

        // If no score reached 100, one star is granted here directly.
        if ((getFlavorScore < 100 && getSkillScore < 100 && getDecorationScore < 100))
        {
            OneGetItem(true);
        }

        // The customer plays its star reaction with the final starCount, whatever number of stars
        // has been revealed so far.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].PlayLevelFinishGetStar(starCount);
        yield return new WaitForSeconds(1.0f);

        Debug.Log("准备播放广告...");

        if (ClientApp.IsCanPlayAds())
        {
            // Schedules ShowContinueBtn after 3 s whatever the ad does. The ad's completion
            // callback and the not-shown branch call it too; the isShowContinue guard keeps only
            // the first call.
            Invoke("ShowContinueBtn", 3);
            bool isShowAds = AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, () =>
            {
                Debug.Log("播放插屏广告完成");

                ShowContinueBtn();
            });
            if (!isShowAds)
            {
                ShowContinueBtn();
            }
        }
        else
        {
            ShowContinueBtn();
        }
    }

    /// <summary>
    /// Reveals one star. It increments currentGetStars, plays a click particle at the coin counter,
    /// animates the displayed gold and sends a trail effect from the star to the coin icon.
    /// </summary>
    void OneGetItem(bool isGet)
    {
        if (!isGet) return;


        currentGetStars++;


        GameObject particleGO = ResourcesManage.LoadPrefab("Particles/dianji/dianji", tranGoldCoinContent, new Vector3(-53, 7, 0), Vector3.zero, Vector3.one);
        particleGO.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        int startShowMoney = 0;
        int endShowMoney = 0;

        // The displayed gold steps up 10 per star up to the saved total T. With starCount 3, the
        // first star counts from T-20 to T-10 and the second from T-10 to T. The last star
        // (currentGetStars == starCount) always counts from T-10 to T.
        if (currentGetStars == starCount)
        {
            startShowMoney = GameData.GetGoldCoin() - 10;
            endShowMoney = GameData.GetGoldCoin();
        }
        else
        {
            startShowMoney = GameData.GetGoldCoin() - (starCount - currentGetStars) * 10;
            endShowMoney = GameData.GetGoldCoin() - (starCount - currentGetStars - 1) * 10;
        }

        DOTween.To(value =>
        {
            currentGoldCoin.text = UT_Helper.ConvertBigNumber((int)value);
        }, startShowMoney, endShowMoney, 0.8f).SetDelay(0.6f).
            OnComplete(() =>
            {
                // On completion the exact end value is written, because the float tween is cast to
                // int on each update.
                currentGoldCoin.text = UT_Helper.ConvertBigNumber(endShowMoney);
            });

        // The coin icon's world position is converted to screen space and then to this panel's
        // local space, so the trail can be moved with DOLocalMove under this transform.
        Vector2 targetScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, tranGoldCoinIcon.position);
        Vector2 targetPosition = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(gameObject.transform.GetComponent<RectTransform>(), targetScreenPosition, SceneConstant.MainCamera, out targetPosition);

        // currentGetStars - 1 turns the 1-based star count into an index into starGos.
        UT_Helper.SetActive(starGos[currentGetStars - 1], true);
        Common.PlaySoundEffect("Common:star");
        Common.PlayVibrator(2);


        Vector2 initScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, starGos[currentGetStars - 1].transform.position);
        Vector2 initPosition = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(gameObject.transform.GetComponent<RectTransform>(), initScreenPosition, SceneConstant.MainCamera, out initPosition);
        GameObject effectCollectGo = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", transform, new Vector3(initPosition.x, initPosition.y, 0), Vector3.zero, Vector3.one);

        effectCollectGo.transform.DOLocalMove(new Vector3(targetPosition.x, targetPosition.y, 0), 0.8f).OnComplete(() =>
        {
            Destroy(effectCollectGo);
        });
    }

    /// <summary>
    /// Sizes the speech bubble to fit the text. The text width is fixed at 420 and its height comes
    /// from preferredHeight; the background is 90 wider and 50 taller.
    /// </summary>
    void SetLevelFinishHead(string showText)
    {
        levelFinishText.text = showText;

        levelFinishText.GetComponent<RectTransform>().sizeDelta = new Vector2(420, levelFinishText.preferredHeight);
        rectTranTextBg.sizeDelta = new Vector2(510, levelFinishText.preferredHeight + 50);

        textContentGo.transform.localScale = Vector3.zero;

        // Running tweens on the container are killed first so an earlier pop-in or shrink cannot
        // override the reset scale.
        DOTween.Kill(textContentGo.transform);

        UT_Helper.SetActive(textContentGo, true);
        // Pops in with an overshoot after 1.5 s, stays for 5 s, then shrinks back to zero.
        textContentGo.transform.DOScale(Vector3.one, 0.5f).SetDelay(1.5f).SetEase(Ease.OutBack).OnComplete(() =>
        {
            textContentGo.transform.DOScale(Vector3.zero, 0.5f).SetDelay(5f);
        });
    }

    void ShowContinueBtn()
    {
        if(isShowContinue)
        {
            return;
        }

        isShowContinue = true;

        StartCoroutine(SetCheckedEffect());
    }

    /// <summary>
    /// Searches every unowned skin of the current main skin type for the one with the lowest
    /// soldgoldcount. -1 marks "none found yet", and on equal prices the first one found is kept.
    /// On a match it stores the main-skin and skin IDs on the game controller and returns true; it
    /// returns false if every skin is owned.
    /// </summary>
    bool GetLevelEndBoxRewardByShop()
    {
        int minSaleCountNeed = -1;
        string skinMainID = string.Empty;
        string skinInfoID = string.Empty;

        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:

                for (int i = 0; i < CarMainSkin.Lis().Count; i++)
                {
                    CarMainSkin mainSkin = CarMainSkin.Lis()[i];

                    string[] canUseValueStrs = mainSkin.canuseskins.Split('|');

                    for (int j = 0; j < canUseValueStrs.Length; j++)
                    {
                        if (!GameData.CheckSkinIsGot(ClientApp.MainSkinType.CarSkinType, CarMainSkin.Lis()[i].key, canUseValueStrs[j]))
                        {
                            if (minSaleCountNeed == -1)
                            {
                                minSaleCountNeed = SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount;
                                skinMainID = mainSkin.key;
                                skinInfoID = canUseValueStrs[j];
                            }
                            else
                            {
                                if (SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount < minSaleCountNeed)
                                {
                                    minSaleCountNeed = SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount;
                                    skinMainID = mainSkin.key;
                                    skinInfoID = canUseValueStrs[j];
                                }
                            }
                        }
                    }
                }

                break;

            case ClientApp.MainSkinType.RoomSkinType:

                for (int i = 0; i < RoomMainSkin.Lis().Count; i++)
                {
                    RoomMainSkin mainSkin = RoomMainSkin.Lis()[i];

                    string[] canUseValueStrs = mainSkin.canuseskins.Split('|');

                    for (int j = 0; j < canUseValueStrs.Length; j++)
                    {
                        if (!GameData.CheckSkinIsGot(ClientApp.MainSkinType.RoomSkinType, RoomMainSkin.Lis()[i].key, canUseValueStrs[j]))
                        {
                            if (minSaleCountNeed == -1)
                            {
                                minSaleCountNeed = SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount;
                                skinMainID = mainSkin.key;
                                skinInfoID = canUseValueStrs[j];
                            }
                            else
                            {
                                if (SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount < minSaleCountNeed)
                                {
                                    minSaleCountNeed = SkinInfo.Tem(canUseValueStrs[j]).soldgoldcount;
                                    skinMainID = mainSkin.key;
                                    skinInfoID = canUseValueStrs[j];
                                }
                            }
                        }
                    }
                }

                break;
        }

        if (minSaleCountNeed != -1)
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishHaveEndBox = true;
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxMainSkinID = skinMainID;
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxSkinInfoID = skinInfoID;

            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Collects the IDs of all owned skins of the current type, then walks the end-box reward table
    /// in a rotation that starts at the saved index. The first entry whose skin is not owned is
    /// stored on the game controller.
    /// </summary>
    bool GetLevelEndBoxRewardByStorage()
    {
        List<int> ownSkins = new List<int>();
        switch (ClientApp.CurrentMainSkinType)
        {
            case ClientApp.MainSkinType.CarSkinType:

                for (int i = 0; i < CarMainSkin.Lis().Count; i++)
                {
                    List<int> ownedCarSkins = GameData.GetOwnCarSkin(CarMainSkin.Lis()[i].key);
                    if (ownedCarSkins != null && ownedCarSkins.Count > 0)
                    {
                        ownSkins.AddRange(ownedCarSkins);
                    }
                }

                break;

            case ClientApp.MainSkinType.RoomSkinType:

                for (int i = 0; i < RoomMainSkin.Lis().Count; i++)
                {
                    List<int> ownedRoomSkins = GameData.GetOwnRoomSkin(RoomMainSkin.Lis()[i].key);
                    if (ownedRoomSkins != null && ownedRoomSkins.Count > 0)
                    {
                        ownSkins.AddRange(ownedRoomSkins);
                    }
                }

                break;
        }

        int getRewardIndex = GameData.GetLevelEndBoxRewardIndex();

        for (int i = 0; i < LevelEndBoxReward.Lis().Count; i++)
        {
            LevelEndBoxReward levelEndBoxReward = LevelEndBoxReward.Tem(getRewardIndex);
            // Indices run from 1 to Count and wrap from Count back to 1. The index is saved for
            // every entry examined, so the next call resumes after the last one tried. Example:
            // with 5 entries starting at 4, the order is 4, 5, 1, 2, 3.
            getRewardIndex = getRewardIndex == LevelEndBoxReward.Lis().Count ? 1 : getRewardIndex + 1;
            GameData.SetLevelEndBoxRewardIndex(getRewardIndex);
            string mainSkinID = ClientApp.CurrentMainSkinType == ClientApp.MainSkinType.CarSkinType ? levelEndBoxReward.carmainskinid : levelEndBoxReward.roommainskinid;
            string skinInfoID = ClientApp.CurrentMainSkinType == ClientApp.MainSkinType.CarSkinType ? levelEndBoxReward.carskinid : levelEndBoxReward.roomskinid;
            // The table stores skin IDs as strings, while owned skins are ints, hence the
            // conversion.
            if (!ownSkins.Contains(Convert.ToInt32(skinInfoID)))
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishHaveEndBox = true;
                SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxMainSkinID = mainSkinID;
                SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxSkinInfoID = skinInfoID;

                return true;
            }
        }

        Debug.Log("没有找到可以作为关底宝箱的皮肤");

        return false;
    }


    void RestartLevelCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Disabling the button prevents a second click while the panel shrinks.
        restartBtn.enabled = false;

        // Clears only the guide steps this panel marked finished in Start, so a restart replays
        // those guides.
        if (isFinishGuideLevel)
        {
            isFinishGuideLevel = false;
            GameData.SetGuideLevelFinish(false);
        }

        if (isFinishGuideStage)
        {
            isFinishGuideStage = false;
            GameData.SetGuideStageFinish(false);
        }

        SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.ShowHeadContentPanel(false);

        switch (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelHandleType)
        {
            case GameController.LevelHandleType.NormalLevel:
                // Reverses the counter advance made in ShowSuccessEffect. Index 0 means the
                // finished level was the first of its main level, so this steps back to the
                // previous main level and its last index, slevelend - slevelstart.
                ClientApp.CurrentLevelID--;
                if (ClientApp.CurrentSmallLevelIndex == 0)
                {
                    ClientApp.CurrentMainLevelID--;
                    MainLevelTemplate curMainLevelTemplate = MainLevelTemplate.Tem(ClientApp.CurrentMainLevelID);
                    ClientApp.CurrentSmallLevelIndex = Convert.ToInt32(curMainLevelTemplate.slevelend) - Convert.ToInt32(curMainLevelTemplate.slevelstart);
                }
                else
                {
                    ClientApp.CurrentSmallLevelIndex--;
                }
                break;
            case GameController.LevelHandleType.TastePanelLevel:
                break;
            case GameController.LevelHandleType.EspecialLevel:
                break;
            case GameController.LevelHandleType.MysticLevel:
                break;
        }

        SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickReStartHandle();
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            Destroy(gameObject);
        });

        // DisposeModel runs right away; the panel itself is destroyed only when the 0.25 s shrink
        // completes.
        DisposeModel();
    }

    void OpenMenuCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // The collection panel loads at zero scale and grows in only after this panel has shrunk
        // and been destroyed.
        AllIngiedientCollect allCollect = ResourcesManage.LoadPrefab<AllIngiedientCollect>("Prefab/UI/AllIngiedientCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);

        allCollect.SetPanelOpenType(true, AllIngiedientCollect.OpenCollectType.TasteCollect, 0);

        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            Destroy(gameObject);
            allCollect.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
        });

        SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
        DisposeModel();
    }

    void ContinueBtnCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        continueBtn.enabled = false;

        // For normal and taste levels, the collection page opens only on a first completion of a
        // level that is not the final one, and only once its colour has reached 100%. Every other
        // case continues immediately.
        if (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelHandleType == GameController.LevelHandleType.NormalLevel ||
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelHandleType == GameController.LevelHandleType.TastePanelLevel)
        {
            if (!isFirstUnLock || isMaxLevel)
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
            }
            else
            {
                if (isDrinkColorUnlock)
                {
                    IceCreamCollect iceCreamCollect = ResourcesManage.LoadPrefab<IceCreamCollect>("Prefab/UI/IceCreamCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
                    // Here the continue step is handed to the collection page as a callback
                    // instead of running now.
                    iceCreamCollect.SetCupInfo(IceCreamCollect.OpenPageType.TasteCollect, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID, () =>
                    {
                        SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
                    });
                    iceCreamCollect.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
                }
                else
                {
                    SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
                }
            }
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
        }

        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            Destroy(gameObject);
        });

        DisposeModel();
    }

    /// <summary>
    /// Destroys every child of both clones. DestroyImmediate is needed because the loop relies on
    /// childCount dropping on each pass, and a deferred Destroy would leave the count unchanged.
    /// </summary>
    void DisposeModel()
    {
        while (leftModelGo.transform.childCount > 0)
        {
            DestroyImmediate(leftModelGo.transform.GetChild(0).gameObject);
        }
        while (rightModelGo.transform.childCount > 0)
        {
            DestroyImmediate(rightModelGo.transform.GetChild(0).gameObject);
        }
    }
}
