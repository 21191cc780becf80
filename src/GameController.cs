/*
 * A Unity singleton that drives the play scene's level flow. Start places the tap-to-start model,
 * builds the level-finish texts by star count, and wires the shared callbacks of the drink, ice
 * cream and sugar handles. InitGame stops tweens and clears per-level state and scene containers.
 * It then either resets every handle or hides and lowers them for the tap-to-start view.
 * GuideStartLevel and StartLevel record the level, call InitGame(true), and may rebuild the
 * customer queue with ClearCustomerModel and the main level config. Both then update mainPage and
 * start the LoadLevel coroutine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public partial class GameController : SingleMono<GameController> {
    [HideInInspector]
    public MainPage mainPage;           //游戏中界面
    /// <summary>
    /// Parent of spawned customer prefabs; ClearCustomerModel destroys every child here, including
    /// any not listed in allCustomers.
    /// </summary>
    public Transform tranCustomerContent;
    public Transform tranIcecreamEmitterContent;
    public GameObject gameObjIcecreamEmitter;
    public GameObject gameObjCreamEmitter;
    public GameObject gameObjDrinkEmitter;
    /// <summary>
    /// InitGame moves this to (0, 24, 0) and empties it, then uses it as the parking parent for
    /// "SphereItem" objects handed back to the prefab pool.
    /// </summary>
    public Transform tranTangLiContent;
    /// <summary>
    /// Emptied on every InitGame call, whether or not it is a full reset.
    /// </summary>
    public Transform tranAllIceCreamContent;
    /// <summary>
    /// Emptied only when InitGame runs with isAllReset true, so the tap-to-start view keeps what it
    /// shows.
    /// </summary>
    public Transform tranLevelShowContent;
    public Transform tranXiangKuang;
    public Transform tranVipXiangKuang;
    public GameObject gameObjMysticalLevelBox_normal;
    public GameObject gameObjMysticalLevelBox_hight;
    public Transform tranTapToStartPageShowModel;
    public DanTongHandle danTongHandle01;
    public DanTongHandle danTongHandle02;
    public DanTongHandle danTongHandle03;
    public DrinkColorHandle drinkColorHandle01;
    public DrinkColorHandle drinkColorHandle02;
    public DrinkColorHandle drinkColorHandle03;
    public CreateIceCreamHandle createIceCreamHandle01;
    public CreateIceCreamHandle createIceCreamHandle02;
    public CreateIceCreamHandle createIceCreamHandle03;
    public TangLiHandle tangLiHandle01;
    public TangLiHandle tangLiHandle02;
    public TangLiHandle tangLiHandle03;
    public GameObject pointGo;
    private bool isCreatePoint;
    private bool isGameStart;
    [HideInInspector]
    public LevelHandleType currentLevelHandleType;     //当前关卡玩法模式
    [HideInInspector]
    public int currentLevelID; //当前关卡ID
    [HideInInspector]
    public int currentVipLevelID;       //当前vip关卡ID
    [HideInInspector]
    public bool isRestartLevel;
    [HideInInspector]
    public LevelDataInfo saveLevel; //存储当前关卡static数据文件
    [HideInInspector]
    public List<PointInfoInGame> currentLevelAllPointInfo = new List<PointInfoInGame>();  //当前关卡表格中Point关卡类型数据
    [HideInInspector]
    public int currentCreateIndex;      //当前point每个关卡的下拉点索引的计算
    [HideInInspector]
    public float createKeyPointWaitTime = 0.008f;
    [HideInInspector]
    public bool isShowNextLevelBtn;      //是否显示下一关按钮
    [HideInInspector]
    public int rightCupIndex;       //当前客户目标杯子（玩法通用）
    [HideInInspector]
    public string currentLevelNeedGetCondition = string.Empty;      //显示所需要达到的宝箱条件
    [HideInInspector]
    public string currentLevelUseCupCreamSugarID = string.Empty;        //玩法通用，表示随机生成杯子ID存储，随机生成奶的颜色ID存储，随机生成糖分数量存储
    [HideInInspector]
    public List<CustomerController> allCustomers = new List<CustomerController>();   //当前关卡所有角色脚本
    private List<int> randomCupID = new List<int>();        //乱序后的杯子ID存储
    private List<int> randomCreamColorID = new List<int>();     //乱序后的奶油颜色ID存储
    private List<int> randomSugarID = new List<int>();      //乱序后的糖分数量ID存储
    private Dictionary<int, bool> creamColorRandomState = new Dictionary<int, bool>();      //每关开始时奶油颜色ID对应状态是否随机过的存储
    private Dictionary<int, bool> sugarRandomState = new Dictionary<int, bool>();       //每关开始时糖分数量ID对应状态是否随机过的存储
    private List<int> randomShowCreamColorID = new List<int>();     //乱序后的奶油显示颜色ID存储，列表中0代表白色奶，大于0代表有色彩的奶

    [HideInInspector]
    public Dictionary<int, List<string>> LevelFinishShowTextsByGetStarDic = new Dictionary<int, List<string>>();     //通过宝箱个数对应过关界面显示的文本
    private GameObject newTipsGo;       //新手引导浮动框
    [HideInInspector]
    public GameObject newTipsJianTouGo; //新手引导浮动预设剪头
    [HideInInspector]
    public Color[] useDrinkColor;       //不透明的饮品颜色
    [HideInInspector]
    public Color[] useDrinkWaterColor;      //透明的饮品颜色
    private Material[] useMaterial;     //饮品杯子的贴图数组
    private GameObject[] useRopeRender;     //连线用
    private float keyPointDropDownSpeed = 8f;       //下拉下拉速度
    private int currentSelectDantongID;     //挤冰淇淋模式中当前选中的挤冰器ID
    [HideInInspector]
    public int currentSelectDrinkColorID;       //挤冰淇淋模式中当前选中液体颜色ID
    private int currentSelectIceCreamID;        //挤冰淇淋模式中当前选中冰淇淋色ID
    private int currentSelectTangLiID;      //当前选中的某种糖类ID
    private Dictionary<int, List<TangLiInfo>> tangLiInIceCreamDic = new Dictionary<int, List<TangLiInfo>>();      //某冰淇淋杯中的糖列表，key用角色索引
    private Dictionary<int, List<InsertInIceCream>> tangLiForInsertInGoDic = new Dictionary<int, List<InsertInIceCream>>();      //某冰淇淋杯中的糖生成物列表，key用角色索引
    private Dictionary<int, int> iceCreamShowColorInfo = new Dictionary<int, int>();      //数据文件中指定冰淇淋颜色
    private Dictionary<int, int> currentCreateIceCreamColorInfo = new Dictionary<int, int>();       //当前生成冰淇淋颜色
    [HideInInspector]
    public Dictionary<int, int> drinkCupShowTextureInfo = new Dictionary<int, int>();       //数据文件中指定饮品杯贴图ID
    [HideInInspector]
    public Dictionary<int, int> currentCreateDrinkCupTexture = new Dictionary<int, int>();      //当前生成的饮品杯颜色
    private Transform tranRenderContent;        //渲染使用的顶层结构
    private CreamCoffeeCupModel currentCoffeeCup;       //当前的咖啡杯
    private GameObject gameObjDrinkRongHe;   //饮品系关卡水面上升内容，用此节点值与坐标刷新模拟水面上升效果
    /// <summary>
    /// Start and end are 2 units apart, so spreading that evenly over drinkRongHeAllSteps (60)
    /// gives about 0.033 per step.
    /// </summary>
    private float drinkRongHeXandYStart = 21.5f;        //饮品水面上升起始坐标
    private float drinkRongHeXandYEnd = 23.5f;      //饮品水面上升结束坐标
    private int drinkRongHeAllSteps = 60;       //饮品水面上升逐帧步数，此处为2秒
    private float drinkRongHeDeltaStep;     //饮品水面上升每帧水平和垂直值
    [HideInInspector]
    public bool currentLevelFinishHaveEndBox;       //当前关卡存储是否有宝箱皮肤
    [HideInInspector]
    public string currentLevelFinishEndBoxMainSkinID = string.Empty;      //当前对应宝箱皮肤主题ID
    [HideInInspector]
    public string currentLevelFinishEndBoxSkinInfoID = string.Empty;     //当前对应宝箱皮肤皮肤ID
    private bool isCanCreateCreamInCreamCoffee;     //咖啡杯系列关卡，是否可以生成奶油意味着是否生成了咖啡液和奶油中间奶思
    private int currentIcecreamLength;      //当前只有一个杯子，此杯子中生成糖+球的综合列表长度用于判断连续生成时的偏移数
    private bool isSameIcecream;        //生成冰淇淋时判断是否连续生成同样东西
    private float lastCreateTime;       //生成冰淇淋时判断两次生成时候间隔需要的时间，从而控制生成延迟
    private const int tangLiCount = 100;        //一个球中最大糖数
    private float tangLiArea = 1.5f;        //球上糖的偏移范围
    private float tangLiScale = 1f;     //糖的生成缩放比
    /// <summary>
    /// InitGame snaps tranIcecreamEmitterContent back to this height after killing its tweens.
    /// </summary>
    private float emitterStartPosY = 20f;
    private float emitterWorkPosY = 13f;
    private float allIceCreamContentRotationX;
    [HideInInspector]
    public List<Vector3> tapToStartCustomStandPosition = new List<Vector3>() { new Vector3(0, 0, 0), new Vector3(-0.6f, 0, 0.8f), new Vector3(-1, 0, 1.5f), new Vector3(-1.5f, 0, 2), new Vector3(-1.9f, 0, 2.6f), new Vector3(-2.4f, 0, 3) };
    public const int NORMALLEVEL_ADD_MYSTIC_PROGRESS = 5;        //正常关卡加神秘箱进度
    public const int WATCH_REWARDADS_ADD_MYSTIC_PROGRESS = 20;      //播放广告加神秘箱进度
    public const int GAMEFINISH_GETONESTATE_ADDEXTRA_GOLDCOIN = 100;       //过关界面仅获得一杠一盒时候额外补充金币数量
    public const int NOTENOUGHGOLDCOIN_WATCHADS_TOGET_COUNT = 300;      //过关界面获得双倍并且金币不够升级时观看广告换取金币数量
    public const int GET_TIPS_MONEY_COUNT = 200;       //获取提示时消耗金币数量
    private const string ICECREAM_LEVEL_PART_PATH = "LevelData/Icecream_type1/";     //挤冰淇淋模式关卡路径
    private const string CUPCAKE_LEVEL_PART_PATH = "LevelData/CupCake_type2/";      //放蛋糕关卡路径
    private const string POINTPATH_LEVEL_PART_PATH = "LevelData/PointPathCake_type3/";      //连一连关卡路径
    private const string CREAMCOFFEE_LEVEL_PART_PATH = "LevelData/CreamCoffee_type6/";      //咖啡关卡路径        
    private bool isCanCreate = true;
    private Color waterLineUseColor = new Color(1, 1, 1, 1);       //饮品系关卡中上升水面颜色，调用水面颜色序列帧，所以透明度为1
    private float createWaterLineWaitTime = 0.15f;     //饮品系关卡水面上升速度
    private float lastCreateWaterLineTime = 0;        //饮品系关卡水面上升计时
    private float waterLineMoveSpeed = 8f;      //饮品系关卡水面移动动速度
    public List<Transform> drinkWaterLineTrans = new List<Transform>();     //饮品系关卡上升水面列表
    private RopeRendererZhiBei ropeRenderCupCakeCurrent;        //蛋糕关卡切割渲染脚本
    private bool isCreateOnePointCakeFinish = true;     //连一连关卡切割渲染动画是否播放完成
    private RopeRendererCake ropeRenderCakeCurrent;     //连一连关卡切割渲染脚本
    private RopeRendererZhiBei ropeRenderCreamCoffeeCurrent;        //咖啡关卡切割渲染脚本

    void Start() {
        // Notched screens get x = 0.65 instead of 1, with y 3.4 and z 4 in both cases; the model
        // is reached through ClientApp's controller reference rather than this instance.
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport()) {
            ClientApp.GetInstance().m_kGameControler.tranTapToStartPageShowModel.localPosition = new Vector3(0.65f, 3.4f, 4);
        } else {
            ClientApp.GetInstance().m_kGameControler.tranTapToStartPageShowModel.localPosition = new Vector3(1f, 3.4f, 4);
        }
        // Clearing first lets the map be rebuilt without appending duplicate strings. Two
        // templates with getstars 3 end up as one key 3 whose list holds both localized texts.
        LevelFinishShowTextsByGetStarDic.Clear();
        for (int i = 0; i < LevelFinishShowTextTemplate.Lis().Count; i++) {
            LevelFinishShowTextTemplate model = LevelFinishShowTextTemplate.Lis()[i];
            if (LevelFinishShowTextsByGetStarDic.ContainsKey(model.getstars)) {
                LevelFinishShowTextsByGetStarDic[model.getstars].Add(Common.GetString(model.text));
            } else {
                List<string> shows = new List<string> {
                        Common.GetString(model.text)
                    };
                LevelFinishShowTextsByGetStarDic.Add(model.getstars, shows);
            }
        }
        // The three drink handles share one press/release pair, the three ice cream handles share
        // another, and the three sugar handles share one click callback. The dan tong handles get
        // no callbacks here, only the reset below.
        drinkColorHandle01.ModelButtonPressCallback = PourDrinksPressCallback;
        drinkColorHandle01.ModelButtonPointerUpCallback = PourDrinksUpCallback;
        drinkColorHandle02.ModelButtonPressCallback = PourDrinksPressCallback;
        drinkColorHandle02.ModelButtonPointerUpCallback = PourDrinksUpCallback;
        drinkColorHandle03.ModelButtonPressCallback = PourDrinksPressCallback;
        drinkColorHandle03.ModelButtonPointerUpCallback = PourDrinksUpCallback;
        createIceCreamHandle01.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle01.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;
        createIceCreamHandle02.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle02.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;
        createIceCreamHandle03.ModelButtonPressCallback = CreateIceCreamCallback;
        createIceCreamHandle03.ModelButtonPointerUpCallback = CreateIceCreamUpCallback;
        tangLiHandle01.TangLiButtonClickCallback = SelectTangLiCallback;
        tangLiHandle02.TangLiButtonClickCallback = SelectTangLiCallback;
        tangLiHandle03.TangLiButtonClickCallback = SelectTangLiCallback;
        danTongHandle01.ResetData();
        danTongHandle02.ResetData();
        danTongHandle03.ResetData();
        drinkColorHandle01.ResetData();
        drinkColorHandle02.ResetData();
        drinkColorHandle03.ResetData();
        createIceCreamHandle01.ResetData();
        createIceCreamHandle02.ResetData();
        createIceCreamHandle03.ResetData();
        tangLiHandle01.ResetData();
        tangLiHandle02.ResetData();
        tangLiHandle03.ResetData();

        // Takes one water line item from PrefabController, zeroes its position, rotation and
        // scale, and hands it straight back. Nothing else in Start uses it.
        Transform useWaterLineItemTran = AbsSingleBase<PrefabController>.GetInstance().GetPrefab("Prefab/Common/CreateWaterLineItem", false);
        useWaterLineItemTran.localPosition = Vector3.zero;
        useWaterLineItemTran.localEulerAngles = Vector3.zero;
        useWaterLineItemTran.localScale = Vector3.zero;
        AbsSingleBase<PrefabController>.GetInstance().removePrefab(useWaterLineItemTran);
    }

    /// <summary>
    /// 初始化游戏，此方法于每次进入主页面之前调用防止进入新一关卡中出现之前关卡残余
    /// </summary>
    public void InitGame(bool isAllReset = true) {
        // Hides the guide tip before the rest of the scene is torn down.
        ShowNewTips(false, Vector3.zero);
        // Killing the tweens first matters: a running DOTween move would overwrite the reset
        // position on its next update.
        tranIcecreamEmitterContent.DOKill();
        tranIcecreamEmitterContent.localPosition = new Vector3(0, emitterStartPosY, 0);
        gameObjDrinkEmitter.transform.DOKill();
        gameObjDrinkEmitter.transform.localPosition = new Vector3(0, 4, -0.5f);
        tranTangLiContent.localPosition = new Vector3(0, 24, 0);
        tranLevelShowContent.DOKill();
        // Selection IDs return to 0 and per-level flags to their defaults. The "current create"
        // maps are always cleared, but the config-driven colour and texture maps are cleared only
        // on a full reset.
        currentCreateIndex = 0;
        currentSelectDantongID = 0;
        currentSelectIceCreamID = 0;
        currentSelectTangLiID = 0;
        currentSelectDrinkColorID = 0;
        currentCreateIceCreamColorInfo.Clear();
        currentCreateDrinkCupTexture.Clear();
        currentIcecreamLength = 0;
        isSameIcecream = false;
        lastCreateTime = 0;
        isShowNextLevelBtn = false;
        isCanCreateCreamInCreamCoffee = false;
        currentLevelFinishHaveEndBox = false;
        currentLevelFinishEndBoxMainSkinID = string.Empty;
        currentLevelFinishEndBoxSkinInfoID = string.Empty;
        UT_Helper.SetActive(tranXiangKuang.gameObject, false);
        UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);
        // DestroyImmediate is required by these while loops. Destroy is deferred to the end of the
        // frame, so childCount would never drop and the loop would not end.
        while (SceneConstant.EffectContainer.transform.childCount > 0) {
            DestroyImmediate(SceneConstant.EffectContainer.transform.GetChild(0).gameObject);
        }
        while (tranTangLiContent.childCount > 0) {
            DestroyImmediate(tranTangLiContent.GetChild(0).gameObject);
        }
        while (tranAllIceCreamContent.childCount > 0) {
            // Pooled "SphereItem" children are returned to the pool instead of destroyed.
            // SetParent alone moves the child out of this container, so the loop advances whatever
            // removePrefab then does with it.
            if (tranAllIceCreamContent.GetChild(0).tag == "SphereItem") {
                Transform useSphereItemTran = tranAllIceCreamContent.GetChild(0);
                useSphereItemTran.SetParent(tranTangLiContent);
                AbsSingleBase<PrefabController>.GetInstance().removePrefab(useSphereItemTran);
            } else {
                DestroyImmediate(tranAllIceCreamContent.GetChild(0).gameObject);
            }
        }
        // A full reset clears the config maps, resets all twelve handles and empties the level
        // show content. The false path keeps that content and the handle data for the tap-to-start
        // display.
        if (isAllReset == true) {
            drinkCupShowTextureInfo.Clear();
            iceCreamShowColorInfo.Clear();
            danTongHandle01.ResetData();
            danTongHandle02.ResetData();
            danTongHandle03.ResetData();
            drinkColorHandle01.ResetData();
            drinkColorHandle02.ResetData();
            drinkColorHandle03.ResetData();
            createIceCreamHandle01.ResetData();
            createIceCreamHandle02.ResetData();
            createIceCreamHandle03.ResetData();
            tangLiHandle01.ResetData();
            tangLiHandle02.ResetData();
            tangLiHandle03.ResetData();
            while (tranLevelShowContent.childCount > 0) {
                if (tranLevelShowContent.GetChild(0).tag == "SphereItem") {
                    Transform useSphereItemTran = tranLevelShowContent.GetChild(0);
                    useSphereItemTran.SetParent(tranTangLiContent);
                    AbsSingleBase<PrefabController>.GetInstance().removePrefab(useSphereItemTran);
                } else {
                    DestroyImmediate(tranLevelShowContent.GetChild(0).gameObject);
                }
            }
        } else {
            //此时正在进行TapToStart页面的更新环境展示
            UT_Helper.SetActive(danTongHandle01.gameObject, false);
            danTongHandle01.transform.localPosition = new Vector3(danTongHandle01.transform.localPosition.x, -10, danTongHandle01.transform.localPosition.z);
            UT_Helper.SetActive(danTongHandle02.gameObject, false);
            danTongHandle02.transform.localPosition = new Vector3(danTongHandle02.transform.localPosition.x, -10, danTongHandle02.transform.localPosition.z);
            UT_Helper.SetActive(danTongHandle03.gameObject, false);
            danTongHandle03.transform.localPosition = new Vector3(danTongHandle03.transform.localPosition.x, -10, danTongHandle03.transform.localPosition.z);
            UT_Helper.SetActive(drinkColorHandle01.gameObject, false);
            drinkColorHandle01.transform.localPosition = new Vector3(drinkColorHandle01.transform.localPosition.x, -10, drinkColorHandle01.transform.localPosition.z);
            UT_Helper.SetActive(drinkColorHandle02.gameObject, false);
            drinkColorHandle02.transform.localPosition = new Vector3(drinkColorHandle02.transform.localPosition.x, -10, drinkColorHandle02.transform.localPosition.z);
            UT_Helper.SetActive(drinkColorHandle03.gameObject, false);
            drinkColorHandle03.transform.localPosition = new Vector3(drinkColorHandle03.transform.localPosition.x, -10, drinkColorHandle03.transform.localPosition.z);
            UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
            createIceCreamHandle01.transform.localPosition = new Vector3(createIceCreamHandle01.transform.localPosition.x, -10, createIceCreamHandle01.transform.localPosition.z);
            UT_Helper.SetActive(createIceCreamHandle02.gameObject, false);
            createIceCreamHandle02.transform.localPosition = new Vector3(createIceCreamHandle02.transform.localPosition.x, -10, createIceCreamHandle02.transform.localPosition.z);
            UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);
            createIceCreamHandle03.transform.localPosition = new Vector3(createIceCreamHandle03.transform.localPosition.x, -10, createIceCreamHandle03.transform.localPosition.z);
            UT_Helper.SetActive(tangLiHandle01.gameObject, false);
            tangLiHandle01.transform.localPosition = new Vector3(tangLiHandle01.transform.localPosition.x, -10, tangLiHandle01.transform.localPosition.z);
            UT_Helper.SetActive(tangLiHandle02.gameObject, false);
            tangLiHandle02.transform.localPosition = new Vector3(tangLiHandle02.transform.localPosition.x, -10, tangLiHandle02.transform.localPosition.z);
            UT_Helper.SetActive(tangLiHandle03.gameObject, false);
            tangLiHandle03.transform.localPosition = new Vector3(tangLiHandle03.transform.localPosition.x, -10, tangLiHandle03.transform.localPosition.z);
        }
    }
    /// <summary>
    /// 开始游戏导入关卡数据
    /// </summary>
    public void GuideStartLevel(int levelID, LevelHandleType levelType, bool isRestartLevel = false) {
        // A VIP level leaves currentLevelID untouched; currentVipLevelID is not set here either.
        currentLevelHandleType = levelType;
        if (levelType != LevelHandleType.VIPLevel) {
            currentLevelID = levelID;
        }
        this.isRestartLevel = isRestartLevel;
        // Always a full reset, followed by a rebuild of the customer queue from scratch.
        InitGame(true);
        ClearCustomerModel();
        MainLevelTemplate mainConfig = MainLevelTemplate.Tem(ClientApp.CurrentMainLevelID);
        int customerCountIndex = 0;
        // Spawns one customer per remaining small level, from slevelstart plus
        // CurrentSmallLevelIndex up to slevelend inclusive. For example, start 10, end 14 and
        // index 2 visit levels 12, 13 and 14, giving three customers in slots 0, 1 and 2.
        for (int i = Convert.ToInt32(mainConfig.slevelstart) + ClientApp.CurrentSmallLevelIndex; i <= Convert.ToInt32(mainConfig.slevelend); i++) {
            LevelTemplate levelTemplate = LevelTemplate.Tem(i);
            CustomerController useCustomerController = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + levelTemplate.customermodel, tranCustomerContent, tapToStartCustomStandPosition[customerCountIndex >= tapToStartCustomStandPosition.Count ? tapToStartCustomStandPosition.Count - 1 : customerCountIndex], new Vector3(0, 130, 0), Vector3.one);
            // The front customer is turned to 180 degrees on Y, the same rotation StartLevel
            // tweens to when it makes the front customer face the camera.
            if (customerCountIndex == 0) {
                useCustomerController.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
            }
            allCustomers.Add(useCustomerController);
            customerCountIndex += 1;
        }
        mainPage.SetLevel(levelID, levelType);
        mainPage.SetCurrentSmallLevel(1);
        // The third argument passed as true is what separates this guide path from StartLevel's
        // LoadLevel call.
        StartCoroutine(LoadLevel(false, false, true));
    }
    /// <summary>
    /// Shares GuideStartLevel's bookkeeping. The customer queue is rebuilt only when entering from
    /// the main page; otherwise the customers already in allCustomers are reused.
    /// </summary>
    public void StartLevel(int levelID, LevelHandleType levelType, bool isMainPageEnter, bool isShopEnter, bool isRestartLevel = false) {
        currentLevelHandleType = levelType;
        if (currentLevelHandleType != LevelHandleType.VIPLevel) {
            currentLevelID = levelID;
        }
        this.isRestartLevel = isRestartLevel;
        InitGame(true);
        // Main page entry clears and respawns the queue. Customers from the tap-to-start view
        // survive only on the other path.
        if (isMainPageEnter) {
            ClearCustomerModel();
            MainLevelTemplate mainConfig = MainLevelTemplate.Tem(ClientApp.CurrentMainLevelID);
            int customerCountIndex = 0;
            for (int i = Convert.ToInt32(mainConfig.slevelstart) + ClientApp.CurrentSmallLevelIndex; i <= Convert.ToInt32(mainConfig.slevelend); i++) {
                LevelTemplate levelTemplate = LevelTemplate.Tem(i);
                CustomerController useCustomerController = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + levelTemplate.customermodel, tranCustomerContent, tapToStartCustomStandPosition[customerCountIndex >= tapToStartCustomStandPosition.Count ? tapToStartCustomStandPosition.Count - 1 : customerCountIndex], new Vector3(0, 130, 0), Vector3.one);
                if (customerCountIndex == 0) {
                    // The front customer is placed in slot 1 instead of slot 0, so slot 0 stays
                    // empty at this point. Here customer 0 and customer 1 both stand at slot 1.
                    useCustomerController.transform.localPosition = tapToStartCustomStandPosition[1];
                }
                allCustomers.Add(useCustomerController);
                customerCountIndex += 1;
            }
        } else {
            //当前可能在TapToStart也可能在商店中而进行下一步
            if (currentLevelHandleType == LevelHandleType.NormalLevel) {
                // The front customer walks to slot 0 over 1 second, turns to 180 degrees over 0.25
                // seconds, then starts the handshake idle. Each step starts from the previous
                // step's OnComplete.
                allCustomers[0].PlayNormalWalk();
                allCustomers[0].transform.DOLocalMove(tapToStartCustomStandPosition[0], 1).OnComplete(() => {
                    //此时让主要玩家对着相机
                    allCustomers[0].transform.DOLocalRotate(new Vector3(0, 180, 0), 0.25f).OnComplete(() => {
                        allCustomers[0].PlayShakeHandIdle();
                    });
                });
                // The others move to their own index slot over the same 1 second, clamped to the
                // last slot as in the spawn loops.
                for (int i = 1; i < allCustomers.Count; i++) {
                    allCustomers[i].transform.DOLocalMove(tapToStartCustomStandPosition[i >= tapToStartCustomStandPosition.Count ? tapToStartCustomStandPosition.Count - 1 : i], 1);
                }
            }
        }
        mainPage.SetLevel(levelID, currentLevelHandleType);
        mainPage.SetCurrentSmallLevel(1);
        // Passes the entry flags through so LoadLevel can tell a main page entry from a shop
        // entry.
        StartCoroutine(LoadLevel(isMainPageEnter, isShopEnter));
    }

    //清空顾客预设
    public void ClearCustomerModel() {
        // Uses DestroyImmediate so the while loop sees childCount fall. The list is cleared after
        // the destruction so no destroyed controllers stay referenced.
        while (tranCustomerContent.childCount > 0) {
            DestroyImmediate(tranCustomerContent.GetChild(0).gameObject);
        }
        allCustomers.Clear();
    }
}
