/*
 * Runs the level-complete panel. Start sets up the layout, starts the pulsing next-step button and
 * puts the first customer into its finish pose, while SetData fills in the level label, coin total
 * and the row of small-level markers. Pressing the button may show an interstitial ad first;
 * either way AdsFinish walks the first customer off, removes it from the controller's list, and
 * then opens the tips panel, continues normally or runs the guide coroutine, before destroying
 * this panel. The code reads allCustomers[0] both before and after its tweens, so that customer
 * has to stay at index 0 until the walk ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelFinish : MonoBehaviour
{
    public Text textLevelValue;
    public Transform tranGoldCoinContent;
    public Text textGoldCoinValue;
    public SmallLevelItem[] smallLevelItems;
    public Button buttonNextStep;

    private void Awake()
    {
        UT_Helper.LoadStaticText(gameObject);
    }

    private void Start()
    {
        // When either device check is true, the level label and coin group get fixed anchored
        // positions in place of their defaults.
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport())
        {
            textLevelValue.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -170, 0);
            tranGoldCoinContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-200, -145, 0);
        }
        buttonNextStep.onClick.AddListener(NextStepCallback);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].ChangeFinishGetStart();
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].PlayCupIdle();
        NextStepBtnEffect();
    }

    private void NextStepBtnEffect()
    {
        // Shrinks to 0.45 over 0.6s, then grows back to 0.5 with OutBack over 0.5s, and that
        // completion calls this method again, so the pulse repeats with nothing here stopping it.
        buttonNextStep.transform.DOScale(0.45f, 0.6f).OnComplete(() =>
        {
            buttonNextStep.transform.DOScale(0.5f, 0.5f).SetEase(Ease.OutBack).OnComplete(NextStepBtnEffect);
        });
    }

    public void SetData()
    {
        textLevelValue.text = string.Format(Common.GetString("@1023"), SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID);
        textGoldCoinValue.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
        int mainLevelID = 0, startSmallLevelIndex = 0;

        // Index 0 means the highlighted marker comes from the previous main level. Main level 1
        // wraps to the last template, and the highlight goes to the last slot: for example, start
        // 11 and end 15 give slot 4.
        if (ClientApp.CurrentSmallLevelIndex == 0)
        {
            if (ClientApp.CurrentMainLevelID == 1)
            {
                mainLevelID = MainLevelTemplate.Lis().Count;
            }
            else
            {
                mainLevelID = ClientApp.CurrentMainLevelID - 1;
            }
            MainLevelTemplate previousMainLevel = MainLevelTemplate.Tem(mainLevelID);
            int smallLevelCount = System.Convert.ToInt32(previousMainLevel.slevelend) - System.Convert.ToInt32(previousMainLevel.slevelstart);
            startSmallLevelIndex = smallLevelCount;
        }
        else
        {
            // Otherwise the previous small level of the current main level is highlighted, so
            // index 3 highlights slot 2.
            mainLevelID = ClientApp.CurrentMainLevelID;
            startSmallLevelIndex = ClientApp.CurrentSmallLevelIndex - 1;
        }

        MainLevelTemplate mainLevelInfo = MainLevelTemplate.Tem(mainLevelID);
        // Slot i shows level slevelstart + i, and slots past slevelend are hidden. For example,
        // start 11, end 15 and six items show slots 0–4 and hide slot 5.
        for (int i = 0; i < smallLevelItems.Length; i++)
        {
            if (System.Convert.ToInt32(mainLevelInfo.slevelstart) + i <= System.Convert.ToInt32(mainLevelInfo.slevelend))
            {
                UT_Helper.SetActive(smallLevelItems[i].gameObject, true);
                bool isBossLevelShow = false;
                LevelTemplate levelInfo = LevelTemplate.Tem(System.Convert.ToInt32(mainLevelInfo.slevelstart) + i);
                if (!levelInfo.isespeciallevel.Equals("0"))
                {
                    isBossLevelShow = true;
                }
                if (!levelInfo.isshowviplevel.Equals("0"))
                {
                    isBossLevelShow = true;
                }
                // Marks the slot as reached when the current level ID is at least that slot's
                // level ID, and as boss-styled when either template flag is not "0".
                smallLevelItems[i].SetData(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelID >= System.Convert.ToInt32(mainLevelInfo.slevelstart) + i, isBossLevelShow, i == startSmallLevelIndex);
            }
            else
            {
                UT_Helper.SetActive(smallLevelItems[i].gameObject, false);
            }
        }
    }

    private void NextStepCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        #region 信条1：挽留检测
        // A false result from ShowInterstitialAds means no ad ran, so AdsFinish is called
        // directly. Otherwise it runs from the ad's completion callback.
        if (ClientApp.IsCanPlayAds() && ClientApp.ABTestData_Confversion == 1041)
        {
            bool isShow = AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelFinishClickNext, () =>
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
        #endregion 信条1：挽留检测
    }

    private void AdsFinish()
    {
        // Hiding the button stops a second press from starting the walk-off again.
        UT_Helper.SetActive(buttonNextStep.gameObject, false);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].PlayCupWalk();

        // The customer turns 90° in 0.25s and then moves to local X 0.7 over 1.25s. After that it
        // is destroyed and removed, so the next customer shifts to index 0.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].transform.DOLocalRotate(new Vector3(0, 90, 0), 0.25f).OnComplete(delegate
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0].transform.DOLocalMoveX(0.7f, 1.25f, false).OnComplete(delegate
            {
                GameObject.DestroyImmediate(SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers[0]
                    .gameObject);
                SingleMono<ClientApp>.GetInstance().m_kGameControler.allCustomers.RemoveAt(0);
                if (GameData.GetGuideSkinShopFinish())
                {
                    LevelTemplate levelInfo = LevelTemplate.Tem(SingleMono<ClientApp>.GetInstance()
                        .m_kGameControler.currentLevelID);
                    // A flag of "1" spawns the tips-money panel and tweens it to scale 1. Any
                    // other value goes straight on to the next normal level.
                    if (levelInfo.isshowfinaltips.Equals("1"))
                    {
                        GetTipsMoney getTips = ResourcesManage.LoadPrefab<GetTipsMoney>("Prefab/UI/GetTipsMoney",
                            SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
                        getTips.SetData();
                        getTips.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
                    }
                    else
                    {
                        SingleMono<ClientApp>.GetInstance().m_kGameControler.FinishNormalLevelToContinue();
                    }
                }
                else
                {
                    // The coroutine runs on SceneConstant.Coroutine, so it keeps running after
                    // this panel is destroyed just below.
                    SceneConstant.Coroutine.StartCoroutine(SingleMono<ClientApp>.GetInstance().m_kGameControler
                        .FinishGuideLevelToContinue());
                }

                GameObject.Destroy(gameObject);
            });
        });
    }
}
