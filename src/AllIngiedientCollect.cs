/*
 * Builds a collection screen with four tabs (flavours, creams, ornaments and cups) and lets the
 * player switch between them or leave. SetPanelOpenType sets whether the continue or the close
 * button shows, and it stores the level id that picks which flavour entry plays a reveal effect.
 * Start reads that id, so SetPanelOpenType has to run before Start for the id to take effect.
 * Start binds the buttons, selects the flavour tab and fills each grid from saved unlock data and
 * the template tables, with an unlocked/total text and a horizontally scaled bar per tab. Both
 * exits shrink the panel to zero over a quarter second and then destroy it.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 全部材料和装饰物图片集界面脚本
/// </summary>
public class AllIngiedientCollect: MonoBehaviour
{
    /// <summary>
    /// 打开图集的类型
    /// </summary>
    public enum OpenCollectType
    {
        /// <summary>
        /// The explicit values start at 1, so a zero OpenCollectType matches none of these names;
        /// the stored field is initialised to TasteCollect for that reason.
        /// </summary>
        TasteCollect = 1,// 普通口味图集
        EspecialCollectLevel = 2,	// 季节限定图集
		MysticCollectLevel = 3,		// 神秘限定图集
    }

    #region Top Button UI
    // 顶部口味、奶油、装饰物和杯子按钮
    public Button kouWeiBtn;
    /// <summary>
    /// Each tab pairs a background image, whose sprite is swapped, with an icon, whose color is
    /// tinted while that tab is selected.
    /// </summary>
    public Image kouWeiBtnBg;
    public Image kouWeiIcon;
    
    public Button CreamBtn;
    public Image CreamBtnBg;
    public Image CreamIcon;
    
    public Button OrnamentBtn;
    public Image OrnamentBtnBg;
    public Image OrnamentIcon;
    
    public Button cupBtn;
    public Image cupBtnBg;
    public Image cupIcon;
    #endregion

    #region 口味界面信息
    // 口味界面物体
    public GameObject gameObjTastePanel;
    // 口味图鉴当前解锁数量比例
    public Text textTasteProgressValue;
    // 口味图鉴进度条表示
    public Transform tranTasteProgressIcon;
    // 口味条目承载父物体
	public Transform tranTasteCollectGrid;
	#endregion

	#region 奶油界面信息
    // 奶油界面物体
    public GameObject gameObjCreamPanel;
    // 奶油图鉴当前解锁数量比例
    public Text textCreamProgressValue;
    // 奶油图鉴进度条表示
    public Transform tranCreamProgressIcon;
    // 奶油条目承载父物体
    public Transform tranCreamGrid;
	#endregion

	#region 装饰物界面
    // 装饰物界面物体
    public GameObject gameObjOrnamentPanel;
    // 装饰物图鉴当前解锁数量比例
    public Text textOrnamentProgressValue;
    // 装饰物图鉴进度条表示
    public Transform tranOrnamentProgressIcon;
    // 装饰物条目承载父物体
    public Transform tranOrnamentGrid;
	#endregion
	
	#region 杯子界面
    // 杯子界面物体
    public GameObject gameObjCupPanel;
    // 杯子图鉴当前解锁数量比例
    public Text textCupProgressValue;
    // 杯子图鉴进度条表示
    public Transform tranCupProgressIcon;
    // 杯子条目承载父物体
    public Transform tranCupGrid;
	#endregion

	#region 底部按钮
    // 继续按钮
    public Button continueBtn;
    // 图集界面关闭按钮
    public Button closeBtn;
    #endregion

    /// <summary>
    /// 记录打开图集的方式
    /// </summary>
    private OpenCollectType collectType = OpenCollectType.TasteCollect;
    /// <summary>
    /// 关卡类型图标UI
    /// </summary>
    private Dictionary<int, EspecialLevelItem> m_kEspecialLevelItemDic = new Dictionary<int, EspecialLevelItem>();

    /// <summary>
    /// 记录是否是进入主界面打开的图集
    /// </summary>
    private bool isEnterMainPage = false;
    /// <summary>
    /// 记录是否是进入特殊限定图集记录的初次进度
    /// </summary>
    private int currentCollectLevelID = 0;
    /// <summary>
    /// 当前限定关卡倒计时
    /// </summary>
    private int currentEspecialLockLeftTime = 0;
    /// <summary>
    /// 是否开启当前限定倒计时
    /// </summary>
    private bool isStartEspecialLeftTime = false;

    /// <summary>
    /// Start runs once before the panel's first frame, and every grid is filled here only; nothing
    /// shown adds or removes items while the panel stays open.
    /// </summary>
    void Start()
    {
        // 绑定顶部按钮相应事件
        kouWeiBtn.onClick.AddListener(KouWeiCallback);
        CreamBtn.onClick.AddListener(CreamCallback);
        OrnamentBtn.onClick.AddListener(OrnamentCallback);
        cupBtn.onClick.AddListener(CupCallback);
        // 绑定底部按钮相关事件
        continueBtn.onClick.AddListener(ContinueBtnCallback);
        closeBtn.onClick.AddListener(CloseBtnCallback);

        // 默认跳转到口味收集界面
        ChangeTopButtonStateAndPanel(0);

        // 根据进度初始化口味界面
        int unlockCount = 0;
        // The total counts every entry of the flavour-key-to-unlocked-flag dictionary, locked or
        // not, while unlockCount counts only the true values.
        int totalCount = SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count;
        foreach (var item in SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic)
        {
            if(item.Value)
            {
                unlockCount += 1;
            }
            // One item is created per dictionary entry, locked ones included. The entry whose key
            // equals currentCollectLevelID gets the delayed-reveal flag, which makes that item's
            // own Start play a burst effect and a scale pop.
            var itemScript = ResourcesManage.LoadPrefab<CollectTasteItem>("Prefab/UI/CollectTasteItem",tranTasteCollectGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetIcecreamIcon(item.Key,item.Value,item.Key == currentCollectLevelID,this);
        }
        // Example: 5 of 20 unlocked shows 5/20 and sets the bar's x scale to 0.25, with y and z
        // left at 1.
        textTasteProgressValue.text = unlockCount + "/" + totalCount;
        tranTasteProgressIcon.localScale = new Vector3(unlockCount / (float)totalCount,1,1);

        // 如果口味解锁数量大于12个，根据解锁行数重新计算位置
        int totalTasteRows = SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count % 4 == 0 ? SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count / 4 : SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic.Count / 4 + 1;
        // Example: 14 unlocked gives 14 % 4 = 2, so 14 / 4 + 1 = 4 rows. That is past three, so
        // the grid's anchored y becomes (4 - 3) * 345 = 345. With 12 or fewer unlocked the grid
        // keeps its prefab position.
        int unlockedTasteRows = unlockCount % 4 == 0 ? unlockCount / 4 : unlockCount / 4 + 1;
        if(unlockedTasteRows > 3)
        {
            tranTasteCollectGrid.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0,(unlockedTasteRows - 3) * 345);
        }

        int lockedCreamNum = 0;
        // 根据进度初始化奶油界面
        List<int> creamUnlockList = GameData.GetUnlockCreamColor();
        // Unlocked colors come first, taken straight from saved data. Then every color template
        // row not already unlocked and with useinleveltype 1 is added as a locked placeholder, and
        // only those placeholders are counted in lockedCreamNum.
        for(int i = 0; i < creamUnlockList.Count; i++)
        {
            var itemScript = ResourcesManage.LoadPrefab<CollectCreamItem>("Prefab/UI/CollectCreamItem",tranCreamGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(creamUnlockList[i],true,false);
        }
        for(int j = 0; j < ColorTemplate.Lis().Count; j++)
        {
            // Convert.ToInt32 turns the template key into the int form the unlock list holds, so
            // the two can be compared.
            if(creamUnlockList.Contains(System.Convert.ToInt32(ColorTemplate.Lis()[j].key)))
            {
                continue;
            }

            // Rows whose useinleveltype is not 1 are never shown as locked, but an unlocked id is
            // shown by the first loop whatever its useinleveltype.
            if(ColorTemplate.Lis()[j].useinleveltype != 1)
            {
                continue;
            }

            var itemScript = ResourcesManage.LoadPrefab<CollectCreamItem>("Prefab/UI/CollectCreamItem",tranCreamGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(System.Convert.ToInt32(ColorTemplate.Lis()[j].key),false,false);
            lockedCreamNum +=1;
        }
        // The displayed total is unlocked plus the shown locked ones, and the bar below divides by
        // the same total.
        textCreamProgressValue.text = creamUnlockList.Count + "/" + (creamUnlockList.Count + lockedCreamNum);
        // Example: 3 unlocked and 5 shown as locked gives 3/8 and a bar scale of 0.375.
        tranCreamProgressIcon.localScale = new Vector3(creamUnlockList.Count / (float)(creamUnlockList.Count + lockedCreamNum),1,1);

        int lockedOrnamentNum = 0;
        // 根据进度初始化装饰物界面
        List<int> ornamentUnlockList = GameData.GetUnlockSugar();
        // Ornaments follow the cream pattern, using the sugar template table and the ornament
        // grid.
        for(int i = 0; i < ornamentUnlockList.Count; i++)
        {
            var itemScript = ResourcesManage.LoadPrefab<CollectOrnamentItem>("Prefab/UI/CollectOrnamentItem",tranOrnamentGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(ornamentUnlockList[i],true,false);
        }
        for(int j = 0; j < SugarTemplate.Lis().Count; j++)
        {
            if(ornamentUnlockList.Contains(System.Convert.ToInt32(SugarTemplate.Lis()[j].key)))
            {
                continue;
            }

            if(SugarTemplate.Lis()[j].useinleveltype != 1)
            {
                continue;
            }

            var itemScript = ResourcesManage.LoadPrefab<CollectOrnamentItem>("Prefab/UI/CollectOrnamentItem",tranOrnamentGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(System.Convert.ToInt32(SugarTemplate.Lis()[j].key),false,false);
            lockedOrnamentNum +=1;
        }
        // Same as creams: the text and the bar share the total of shown entries.
        textOrnamentProgressValue.text = ornamentUnlockList.Count + "/" + (ornamentUnlockList.Count + lockedOrnamentNum);
        tranOrnamentProgressIcon.localScale = new Vector3(ornamentUnlockList.Count / (float)(ornamentUnlockList.Count + lockedOrnamentNum),1,1);

        int lockedCupNum = 0;
        // 根据进度初始化杯子界面
        List<int> cupUnlockList = GameData.GetUnlockDrinkCup();
        // Cups follow the same pattern, using the tube template table and the cup grid.
        for(int i = 0; i < cupUnlockList.Count; i++)
        {
            var itemScript = ResourcesManage.LoadPrefab<CollectCupItem>("Prefab/UI/CollectCupItem",tranCupGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(cupUnlockList[i],true,false);
        }
        for(int j = 0; j < TubeTemplate.Lis().Count; j++)
        {
            if(cupUnlockList.Contains(System.Convert.ToInt32(TubeTemplate.Lis()[j].key)))
            {
                continue;
            }

            if(TubeTemplate.Lis()[j].useinleveltype != 1)
            {
                continue;
            }

            var itemScript = ResourcesManage.LoadPrefab<CollectCupItem>("Prefab/UI/CollectCupItem",tranCupGrid,Vector3.zero,Vector3.zero,Vector3.one);
            itemScript.SetData(System.Convert.ToInt32(TubeTemplate.Lis()[j].key),false,false);
            lockedCupNum +=1;
        }
        // Same as creams: the text and the bar share the total of shown entries.
        textCupProgressValue.text = cupUnlockList.Count + "/" + (cupUnlockList.Count + lockedCupNum);
        tranCupProgressIcon.localScale = new Vector3(cupUnlockList.Count / (float)(cupUnlockList.Count + lockedCupNum),1,1);
    }

    /// <summary>
    /// 自定义打开方式
    /// </summary>
    public void SetPanelOpenType(bool isEnterMainPage,OpenCollectType collectType, int currentCollectID = 0)
    {
        // 设置是否是进入主界面打开图集
        this.isEnterMainPage = isEnterMainPage;
        // 设置打开方式
        this.collectType = collectType;
        // 设置特殊变成时间检测对应铜鼓事件id
        this.currentCollectLevelID = currentCollectID;

        // 判断是否展示继续按钮
        UT_Helper.SetActive(this.continueBtn.gameObject,!isEnterMainPage);
        // This uses the opposite flag to the line above, so exactly one of continue and close is
        // visible. The grids are not rebuilt here; the level id only reaches them if this call
        // comes before Start.
        UT_Helper.SetActive(this.closeBtn.gameObject,isEnterMainPage);
    }

    /// <summary>
    /// 口味按钮
    /// </summary>
    void KouWeiCallback()
    {
        // All four tab callbacks give the same feedback, a button sound and a vibrator call with
        // argument 2, before switching tabs by index.
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ChangeTopButtonStateAndPanel(0);
    }

    /// <summary>
    /// 奶油按钮
    /// </summary>
    void CreamCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ChangeTopButtonStateAndPanel(1);
    }

    /// <summary>
    /// 装饰按钮
    /// </summary>
    void OrnamentCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ChangeTopButtonStateAndPanel(2);
    }

    /// <summary>
    /// 杯子按钮
    /// </summary>
    void CupCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ChangeTopButtonStateAndPanel(3);
    }

    /// <summary>
    /// 切换顶部按钮和界面（0口味，1奶油，2装饰物，3杯子）
    /// </summary>
    void ChangeTopButtonStateAndPanel(int clickIndex)
    {
        // Indexes 0 to 3 match the four tabs. Any other value hits no case, so the sprites and
        // panels stay as they were.
        switch(clickIndex)
        {
            case 0:
            {
                // Color takes channels from 0 to 1, hence each 0-255 value is divided by 255. The
                // selected tab gets the "02" background and the 210/59/247 tint, and every other
                // tab gets the "01" background and white.
                kouWeiBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian02");
                kouWeiIcon.color = new Color(210.0f / 255.0f,59.0f / 255.0f,247.0f / 255.0f,255.0f / 255.0f);
                CreamBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                CreamIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                OrnamentBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                OrnamentIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                cupBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                cupIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);

                // Only the selected tab's panel is active; the hidden panels keep their grid items
                // but are not drawn.
                UT_Helper.SetActive(gameObjTastePanel,true);
                UT_Helper.SetActive(gameObjCreamPanel,false);
                UT_Helper.SetActive(gameObjOrnamentPanel,false);
                UT_Helper.SetActive(gameObjCupPanel,false);
                break;

            }
            case 1:
            {
                // This is the same layout as case 0, with the highlight moved to the cream tab.
                kouWeiBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                kouWeiIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                CreamBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian02");
                CreamIcon.color = new Color(210.0f / 255.0f,59.0f / 255.0f,247.0f / 255.0f,255.0f / 255.0f);
                OrnamentBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                OrnamentIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                cupBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                cupIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);

                UT_Helper.SetActive(gameObjTastePanel,false);
                UT_Helper.SetActive(gameObjCreamPanel,true);
                UT_Helper.SetActive(gameObjOrnamentPanel,false);
                UT_Helper.SetActive(gameObjCupPanel,false);
                break;
            }

            case 2:
            {
                kouWeiBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                kouWeiIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                CreamBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                CreamIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                OrnamentBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian02");
                OrnamentIcon.color = new Color(210.0f / 255.0f,59.0f / 255.0f,247.0f / 255.0f,255.0f / 255.0f);
                cupBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                cupIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);

                UT_Helper.SetActive(gameObjTastePanel,false);
                UT_Helper.SetActive(gameObjCreamPanel,false);
                UT_Helper.SetActive(gameObjOrnamentPanel,true);
                UT_Helper.SetActive(gameObjCupPanel,false);
                break;
            }
            case 3:
            {
                kouWeiBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                kouWeiIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                CreamBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                CreamIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                OrnamentBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian01");
                OrnamentIcon.color = new Color(255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f,255.0f / 255.0f);
                cupBtnBg.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"icon_yeqian02");
                cupIcon.color = new Color(210.0f / 255.0f,59.0f / 255.0f,247.0f / 255.0f,255.0f / 255.0f);

                UT_Helper.SetActive(gameObjTastePanel,false);
                UT_Helper.SetActive(gameObjCreamPanel,false);
                UT_Helper.SetActive(gameObjOrnamentPanel,false);
                UT_Helper.SetActive(gameObjCupPanel,true);
                break;
            }
        }
    }

    /// <summary>
    /// 继续按钮回调（进入游戏）
    /// </summary>
    void ContinueBtnCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Disabling the Button component blocks repeat clicks during the quarter-second shrink, so
        // ClickContinueHandle is not reached twice from this button.
        this.continueBtn.enabled = false;

        // The controller call happens before the shrink tween starts, not when it completes.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();

        // This shrinks the panel to scale 0 over 0.25 s, and the completion callback then destroys
        // the whole panel object, grids included.
        transform.DOScale(0,0.25f).OnComplete(()=>{
            Object.Destroy(gameObject);
        });
    }

    /// <summary>
    /// 图集关闭按钮
    /// </summary>
    public void CloseBtnCallback()
    {
        // Flavour items also call this method to close the panel. Unlike continue, it makes no
        // controller call.
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        this.closeBtn.enabled = false;
        transform.DOScale(0,0.25f).OnComplete(()=>{
            Object.Destroy(gameObject);
        });
    }
}
