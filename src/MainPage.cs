using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main page over the scene: home page with its bottom bar, tap-to-start page, in-level HUD with
/// the cup choice, and the head bar with the gold coins.
/// </summary>
public class MainPage : MonoBehaviour
{
    public GameObject firstPanel;
    public GameObject firstPageBottom;
    public GameObject tapToStartPanel;
    public GameObject gamePanel;
    public GameObject selectCupPage;
    public GameObject headContentPanel;

    public Text textLevel;
    public Text textSmallLevel;

    public Button buttonTapToStart;
    public Button cupSelectBtn01;
    public Button cupSelectBtn02;
    public Button cupSelectBtn03;
    public Button buttonBack;
    public Button buttonRestart;
    public Button buttonShop;
    public Button buttonCollect;

    public Transform tranIceIconContent;
    public Transform tranGoldCoin;
    public Text textGoldCoinCount;

    /// <summary>
    /// Whether the player may drag the main scene camera; off while the shop or guide is up.
    /// </summary>
    public bool isEnableCameraHandle = true;

    private void Awake()
    {
        UT_Helper.LoadStaticText(gameObject);
    }

    void Start()
    {
        buttonTapToStart.onClick.AddListener(TapToStartCallback);
        cupSelectBtn01.onClick.AddListener(() => CupSelectCallback(0));
        cupSelectBtn02.onClick.AddListener(() => CupSelectCallback(1));
        cupSelectBtn03.onClick.AddListener(() => CupSelectCallback(2));
        buttonRestart.onClick.AddListener(RestartCallback);
        buttonShop.onClick.AddListener(ShopCallback);
        buttonCollect.onClick.AddListener(CollectCallback);

        RefreshGoldCoinInfo();
    }

    public void ShowFirstPanel(bool isShow)
    {
        UT_Helper.SetActive(firstPanel, isShow);
    }

    public void ShowTapToStartPanel(bool isShow)
    {
        UT_Helper.SetActive(tapToStartPanel, isShow);
    }

    /// <summary>
    /// The back and restart buttons, hidden while a dessert is finished, come back with the panel.
    /// </summary>
    public void ShowGamePanel(bool isShow)
    {
        UT_Helper.SetActive(gamePanel, isShow);
        if (isShow)
        {
            UT_Helper.SetActive(buttonBack.gameObject, true);
            UT_Helper.SetActive(buttonRestart.gameObject, true);
        }
    }

    public void ShowHeadContentPanel(bool isShow)
    {
        UT_Helper.SetActive(headContentPanel, isShow);
    }

    public void ShowOrHideFirstPageBottom(bool isShow)
    {
        UT_Helper.SetActive(firstPageBottom, isShow);
    }

    public void ShowOrHideSelectCupPage(bool isShow)
    {
        UT_Helper.SetActive(selectCupPage, isShow);
    }

    public void SetLevel(int levelID, GameController.LevelHandleType levelType)
    {
        textLevel.text = string.Format(Common.GetString("@1023"), levelID);
    }

    /// <summary>
    /// Shows the current step of the level, 1 to 5.
    /// </summary>
    public void SetCurrentSmallLevel(int stage)
    {
        textSmallLevel.text = stage.ToString();
    }

    /// <summary>
    /// Puts the cup icons on the three cup buttons; an ID of 0 hides that slot.
    /// </summary>
    public void SetCupData(int cup1, int cup2, int cup3)
    {
        SetCupButton(cupSelectBtn01, cup1);
        SetCupButton(cupSelectBtn02, cup2);
        SetCupButton(cupSelectBtn03, cup3);
    }

    private void SetCupButton(Button cupButton, int cupID)
    {
        UT_Helper.SetActive(cupButton.gameObject, cupID != 0);
        if (cupID != 0)
        {
            cupButton.GetComponent<Image>().sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, TubeTemplate.Tem(cupID).picture);
        }
    }

    public void HideBackAndRestartBtn()
    {
        UT_Helper.SetActive(buttonBack.gameObject, false);
        UT_Helper.SetActive(buttonRestart.gameObject, false);
    }

    public void RefreshGoldCoinInfo()
    {
        textGoldCoinCount.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
    }

    /// <summary>
    /// Starts the guide level until it is finished, then the current level.
    /// </summary>
    void TapToStartCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        if (!GameData.GetGuideLevelFinish())
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.GuideStartLevel(ClientApp.CurrentLevelID, GameController.LevelHandleType.NormalLevel);
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.StartLevel(ClientApp.CurrentLevelID, GameController.LevelHandleType.NormalLevel, true, false);
        }
    }

    void CupSelectCallback(int index)
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.SelectDanTongCallback(index);
    }

    void RestartCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickReStartHandle();
    }

    /// <summary>
    /// Opens the skin shop as GameController.FinishGuideLevelToContinue does; closing it shows the
    /// bottom bar and gives the camera back.
    /// </summary>
    void ShopCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        ShowOrHideFirstPageBottom(false);
        PBase.isShowBanner = false;
        WJUtils.HideAds();
        isEnableCameraHandle = false;

        SkinShopPanel skinShop = ResourcesManage.LoadPrefab<SkinShopPanel>("Prefab/UI/SkinShopPanel", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        skinShop.SetShopInfo(string.Empty);
        skinShop.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
    }

    void CollectCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        AllIngiedientCollect allCollect = ResourcesManage.LoadPrefab<AllIngiedientCollect>("Prefab/UI/AllIngiedientCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        allCollect.SetPanelOpenType(true, AllIngiedientCollect.OpenCollectType.TasteCollect, 0);
        allCollect.transform.DOScale(1, 0.25f).SetEase(Ease.Linear);
    }
}
