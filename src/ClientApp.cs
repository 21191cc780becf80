using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// 启动游戏对象.
/// </summary>
public class ClientApp : SingleMono<ClientApp>
{
    /// <summary>
    /// Scene main行游戏摄像机 field of view normal.
    /// </summary>
    public const float mainScene_SceneCameraFieldOfView_normal = 35f;

    /// <summary>
    /// Scene main行游戏摄像机 field of view iphone x.
    /// </summary>
    public const float mainScene_SceneCameraFieldOfView_iphoneX = 35f;

    /// <summary>
    /// Scene mian游戏摄像机 field of view normal.
    /// </summary>
    public const float gameScene_SceneCameraFieldOfView_normal = 48f;

    /// <summary>
    /// Scene mian游戏摄像机 field of view iphone x.
    /// </summary>
    public const float gameScene_SceneCameraFieldOfView_iphoneX = 54f;

    /// <summary>
    /// The game controler.
    /// </summary>
    public GameController m_kGameControler;

    /// <summary>
    /// The m_k unl ocked icecream dic.
    /// </summary>
    public Dictionary<int, bool> m_kUnLockedIcecreamDic = new Dictionary<int, bool>();
    /// <summary>
    /// The m_k unl ocked cake dic.
    /// </summary>
    public Dictionary<int, bool> m_kUnLockedCakeDic = new Dictionary<int, bool>();

    /// <summary>
    /// 购买的奶油杯奶油颜色默认解锁列表
    /// </summary>
    private List<string> m_kCreamColorDefaultUnlock = new List<string>()
    {
        "801","803","806","811"
    };

    /// <summary>
    /// 购买的奶油杯糖果默认解锁列表
    /// </summary>
    private List<string> m_kSugarDefaultUnlock = new List<string>()
    {
        "401", "402","403","416"
    };

    /// <summary>
    /// 购买的奶油杯杯子默认解锁列表
    /// </summary>
    private List<string> m_kCupDefaultUnlock = new List<string>()
    {
        "401", "402", "403","404"
    };

    /// <summary>
    /// mian相机位置数据
    /// </summary>
    [HideInInspector]
    public float mainSceneSceneCameraFieldOfView;

    /// <summary>
    /// main相机旋转数据
    /// </summary>
    [HideInInspector]
    public Vector3 mainSceneSceneCameraRotation = Vector3.zero;

    /// <summary>
    /// game相机位置数据
    /// </summary>
    [HideInInspector]
    public float gameSceneSceneCameraFieldOfView;

    /// <summary>
    /// game相机旋转数据
    /// </summary>
    [HideInInspector]
    public Vector3 gameSceneSceneCameraRotation = Vector3.zero;

    /// <summary>
    /// 每个等级小关卡中有多少小的关卡
    /// </summary>
    public const int MT_LEVEL_BASE = 1000;
    /// <summary>
    /// 当前的大等级
    /// </summary>
    private static int currentLevelID = 1;

    /// <summary>
    /// Gets or sets the current level ID.
    /// </summary>
    /// <value>The current level ID.</value>
    public static int CurrentLevelID
    {
        get

        {
            // Reads the saved value on every get, so the static field only caches the last read.
            // Only the upper bound is clamped: with 50 levels, a saved 60 reads as 50.
            currentLevelID = GameSetting.GetConfig_Int("CurrentLevelID", 1);
            if (currentLevelID > LevelTemplate.Lis().Count)
            {
                currentLevelID = LevelTemplate.Lis().Count;
            }

            return currentLevelID;
        }
        set
        {
            // Out-of-range values wrap around instead of clamping. With 50 levels, setting 51
            // stores 1 and setting 0 stores 50. The result is written to config straight away.
            if (value > LevelTemplate.Lis().Count)
            {
                currentLevelID = 1;
            }
            else if (value < 1)
            {
                currentLevelID = LevelTemplate.Lis().Count;

            }
            else
            {
                currentLevelID = value;
            }

            GameSetting.SetConfig("CurrentLevelID", currentLevelID);


        }
    }

    /// <summary>
    /// The unlocked max level.
    /// </summary>
    private static int unlockedMaxLevel = 1;
    /// <summary>
    /// Gets or sets the unlocked max level.
    /// </summary>
    /// <value>The unlocked max level.</value>
    public static int UnlockedMaxLevel
    {
        get
        {
            // Reads the saved value on every get, with a default of 1.
            unlockedMaxLevel = GameSetting.GetConfig_Int("UnlockedMaxLevel", 1);

            return unlockedMaxLevel;
        }
        set
        {
            // Compares against the saved value, not the cached field. The maximum can only rise: a
            // value equal to or below it is ignored.
            unlockedMaxLevel = GameSetting.GetConfig_Int("UnlockedMaxLevel", 1);
            if (value > unlockedMaxLevel)
            {
                // The stored maximum is capped at count + 1. With 50 levels, setting 70 stores 51.
                if (value >= LevelTemplate.Lis().Count + 1)
                {
                    GameSetting.SetConfig("UnlockedMaxLevel", LevelTemplate.Lis().Count + 1);
                }
                else
                {
                    GameSetting.SetConfig("UnlockedMaxLevel", value);
                }

            }
        }
    }


    /// <summary>
    /// 当前的大等级
    /// </summary>
    private static int currentMainLevelID = 1;

    /// <summary>
    /// Gets or sets the current level ID.
    /// </summary>
    /// <value>The current level ID.</value>
    public static int CurrentMainLevelID
    {
        get
        {
            // Same rule as CurrentLevelID, but bounded by MainLevelTemplate. With 8 main levels, a
            // saved 9 reads as 8.
            currentMainLevelID = GameSetting.GetConfig_Int("CurrentMainLevelID", 1);
            if (currentMainLevelID > MainLevelTemplate.Lis().Count)
            {
                currentMainLevelID = MainLevelTemplate.Lis().Count;
            }

            return currentMainLevelID;
        }
        set
        {
            // Wraps around: with 8 main levels, setting 9 stores 1 and setting 0 stores 8.
            if (value > MainLevelTemplate.Lis().Count)
            {
                currentMainLevelID = 1;
            }
            else if (value < 1)
            {
                currentMainLevelID = MainLevelTemplate.Lis().Count;

            }
            else
            {
                currentMainLevelID = value;
            }

            GameSetting.SetConfig("CurrentMainLevelID", currentMainLevelID);

        }
    }

    /// <summary>
    /// The current small level index.
    /// </summary>
    private static int currentSmallLevelIndex = 0;

    /// <summary>
    /// Gets or sets the index of the current small level.
    /// </summary>
    /// <value>The index of the current small level.</value>
    public static int CurrentSmallLevelIndex
    {
        get
        {
            currentSmallLevelIndex = GameSetting.GetConfig_Int("CurrentSmallLevelIndex", 0);

            return currentSmallLevelIndex;
        }
        set
        {
            // No range check here. The value is stored exactly as given, and a missing entry reads
            // as 0.
            currentSmallLevelIndex = value;
            GameSetting.SetConfig("CurrentSmallLevelIndex", currentSmallLevelIndex);

        }
    }

    /// <summary>
    /// 当前关卡状态
    /// </summary>
    private MagicTavernHelper.LevelState currentLevelState = MagicTavernHelper.LevelState.Levelout;

    /// <summary>
    /// Gets or sets the state of the current level.
    /// </summary>
    /// <value>The state of the current level.</value>
    public MagicTavernHelper.LevelState CurrentLevelState
    {
        get { return currentLevelState; }
        set
        {
            currentLevelState = value;

        }
    }

    /// <summary>
    /// 记录AB测试公用配置 
    /// </summary>
    /// <param name="truckShop">Truck shop.</param>
    /// <param name="delay">Delay.</param>
    /// <param name="startLevel">Start level.</param>
    /// <param name="newPlacement">New placement.</param>
    /// <param name="confversion">Confversion.</param>
    /// 1. 卡车界面是否开启
    /// 2. 广告延时秒数
    /// 3. 第几关开始展示广告
    /// 4. Facebook 原生广告是否开启
    /// 5. fb 版本
    /// 
    public static void ResetABTestData(int truckShop, int delay, int startLevel, int newPlacement, int confversion)
    {
        // Overwrites all five values together. isABTestDataFinish is not changed here.
        ABTestData_TruckShop = truckShop;
        ABTestData_Interstitial_delay = delay;
        ABTestData_Interstitial_StartLevel = startLevel;
        ABTestData_Interstitial_NewPlacement = newPlacement;
        ABTestData_Confversion = confversion;

    }

    /// <summary>
    /// The AB test data truck shop.
    /// </summary>
    public static int ABTestData_TruckShop = 1;
    /// <summary>
    /// The AB test data interstitial newplacement.
    /// </summary>
    public static int ABTestData_Interstitial_NewPlacement = 0;
    /// <summary>
    /// The AB test data interstitial delay.
    /// </summary>
    public static int ABTestData_Interstitial_delay = 15;
    /// <summary>
    /// The AB test data interstitial start level.
    /// </summary>
    public static int ABTestData_Interstitial_StartLevel = 3;

    /// <summary>
    /// fb实验版本
    /// </summary>
    public static int ABTestData_Confversion = 1042;


    /// <summary>
    /// Is the AB test data finish.
    /// </summary>
    public static bool isABTestDataFinish = false;

    /// <summary>
    /// Is the game entered to main scene.
    /// </summary>
    public static bool isEnterGameToMainScene = false;

    /// <summary>
    /// The current main skin type.
    /// </summary>
    private static MainSkinType currentMainSkinType = MainSkinType.CarSkinType;
    /// <summary>
    /// Gets the type of the current main skin.
    /// </summary>
    /// <value>The type of the current main skin.</value>
    public static MainSkinType CurrentMainSkinType
    {
        get
        {
            // Rebuilt from ABTestData_TruckShop on every read: 1 gives the car skin and any other
            // value gives the room skin. A value set through the setter is saved to config but is
            // not what this getter returns.
            if (ABTestData_TruckShop == 1)
            {
                currentMainSkinType = MainSkinType.CarSkinType;
            }
            else
            {
                currentMainSkinType = MainSkinType.RoomSkinType;
            }

            return currentMainSkinType;
        }
        set
        {

            currentMainSkinType = value;
            GameSetting.SetConfig("MainSkinType", (int)currentMainSkinType);

        }
    }

    /// <summary>
    /// /// On change to main scene.进入主页场景
    /// </summary>
    public void ChangeToMainScene()
    {
        // SceneManager.LoadScene completes on a later frame. The camera changes below therefore
        // act on the camera SceneConstant.SceneCamera points to at the moment of the call.
        switch (CurrentMainSkinType)
        {
            case MainSkinType.CarSkinType:
                SceneManager.LoadScene("ShowSceneCar");

                break;
            case MainSkinType.RoomSkinType:
                SceneManager.LoadScene("ShowSceneRoom");

                break;
        }
        // Stops pending camera tweens, such as the 0.8 s moves and field-of-view change from
        // ChangeToGameHandleScene, so they cannot change the camera after it is placed below.
        SceneConstant.SceneCamera.transform.DOKill();
        SceneConstant.SceneCamera.DOKill();
        SceneConstant.SceneCamera.fieldOfView = SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraFieldOfView;
        // Car view is 0.48 high and room view is 0.8 high; both sit 4.28 behind the origin. Any
        // other skin value also gets the room placement.
        if (CurrentMainSkinType == MainSkinType.CarSkinType)
        {
            SceneConstant.SceneCamera.transform.localPosition = new Vector3(0, 0.48f, -4.28f);

        }
        else if (CurrentMainSkinType == MainSkinType.RoomSkinType)
        {
            SceneConstant.SceneCamera.transform.localPosition = new Vector3(0, 0.8f, -4.28f);

        }
        else
        {
            SceneConstant.SceneCamera.transform.localPosition = new Vector3(0, 0.8f, -4.28f);

        }
        SceneConstant.SceneCamera.transform.localRotation = Quaternion.Euler(SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraRotation);


    }

    /// <summary>
    /// Changes the to game handle scene. 进入关卡游戏场景其它UI
    /// </summary>
    public void ChangeToGameHandleScene()
    {
        // All five tweens start together and last 0.8 s. They end at the same camera pose that
        // ChangeToGameHandleSceneLoad sets instantly.
        SingleMono<SceneModelContent>.GetInstance().transform.DOScale(0.5f, 0.8f);
        SingleMono<SceneModelContent>.GetInstance().tranHandleTable.DOLocalMove(Vector3.zero, 0.8f);
        SceneConstant.SceneCamera.DOFieldOfView(SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraFieldOfView, 0.8f);
        SceneConstant.SceneCamera.transform.DOLocalMove(new Vector3(0, 3.9f, -12.4f), 0.8f);
        SceneConstant.SceneCamera.transform.DOLocalRotate(SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation, 0.8f);

    }
    /// <summary>
    /// 从主页进入到TapToStartScene场景
    /// </summary>
    public void ChangeToGameHandleSceneLoad()
    {
        // Instant counterpart of ChangeToGameHandleScene: it uses the same position, field of view
        // and rotation, but loads TapToStartScene first.
        SceneManager.LoadScene("TapToStartScene");
        SceneConstant.SceneCamera.transform.DOKill();
        SceneConstant.SceneCamera.fieldOfView = SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraFieldOfView;
        SceneConstant.SceneCamera.transform.localPosition = new Vector3(0f, 3.9f, -12.4f);
        SceneConstant.SceneCamera.transform.localRotation = Quaternion.Euler(SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation);

    }


    /// <summary>
    /// 进入TapToStartScene场景
    /// </summary>
    public void BackToTapToStartScene()
    {
        // Shrinks the content to 0.4 and moves the handle table to (0, -5.5, -9) over 0.8 s. The
        // camera ends at the game-view position and rotation, with the main-scene field of view.
        SingleMono<SceneModelContent>.GetInstance().transform.DOScale(0.4f, 0.8f);
        SingleMono<SceneModelContent>.GetInstance().tranHandleTable.DOLocalMove(new Vector3(0, -5.5f, -9f), 0.8f);
        SceneConstant.SceneCamera.DOFieldOfView(SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraFieldOfView, 0.8f);
        SceneConstant.SceneCamera.transform.DOLocalMove(new Vector3(0, 3.9f, -12.4f), 0.8f);
        SceneConstant.SceneCamera.transform.DOLocalRotate(SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation, 0.8f);



    }

    /// <summary>
    ///完全没有游戏主容器时进入调用
    /// </summary>
    public void ChangeToTapToStartScene()
    {
        // Same as ChangeToGameHandleSceneLoad except for the field of view, which is the
        // main-scene value.
        SceneManager.LoadScene("TapToStartScene");
        SceneConstant.SceneCamera.transform.DOKill();
        SceneConstant.SceneCamera.fieldOfView = SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraFieldOfView;
        SceneConstant.SceneCamera.transform.localPosition = new Vector3(0, 3.9f, -12.4f);
        SceneConstant.SceneCamera.transform.localRotation = Quaternion.Euler(SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation);

    }

    /// <summary>
    /// 是否展示FirstTimeRate.
    /// </summary>
    /// <returns><c>true</c>, if show first time rate was ised, <c>false</c> otherwise.</returns>
    public static bool IsShowFirstTimeRate()
    {
        return false;
    }

    /// <summary>
    /// 是否展示消息框
    /// </summary>
    public static bool IsShowNotification()
    {
        return false;
    }

    /// <summary>
    /// 是否可以播放广告
    /// </summary>
    public static bool IsCanPlayAds()
    {
        //优先判断闪屏的等级限制
        if (UnlockedMaxLevel > ABTestData_Interstitial_StartLevel)
        {
            return true;
        }

        //其次播放关卡结束广告
        if (CurrentLevelID > ABTestData_Interstitial_StartLevel)
        {
            return true;
        }

        // Reached only when both the highest unlocked level and the current level are at or below
        // the start level. With the default start level 3, both being 3 gives false and either
        // being 4 gives true.
        return false;
    }


    /// <summary>
    /// 检查是否开启新的玩法（特殊关卡）
    /// 玩家进入关卡10，开启下面的小游戏
    /// </summary>
    /// <returns><c>true</c>, if open especial level function was ised, <c>false</c> otherwise.</returns>
    public static bool OpenEspecialLevelFunction()
    {
        // The threshold is strict: level 11, unlocked or current, opens the feature and level 10
        // does not.
        bool isOpenThisTime = false;
        if (UnlockedMaxLevel > 10)
        {
            isOpenThisTime = true;
        }
        else
        {
            if (CurrentLevelID > 10)
            {
                isOpenThisTime = true;

            }

        }
        //开启新功能
        if (isOpenThisTime)
        {
            // Returns true only once, on the call that first stores an especial level. Later calls
            // return false even when the level condition holds.
            if (GameData.GetCurrentUnlockEspecialLevel() == -1)
            {
                // EspecialLevel.Lis() must hold at least one entry, and its key must parse as an
                // integer. The start time is local device time.
                GameData.SetCurrentUnlockEspecialLevel(Convert.ToInt32(EspecialLevel.Lis()[0].key));
                GameData.SetCurrentUnlockEspecialLevelStartTime(System.DateTime.Now);

                return true;
            }

        }

        return false;

    }

    /// <summary>
    /// Raises the awake event.
    /// </summary>
    protected override void OnAwake()
    {
        base.OnAwake();
        // Keeps this object through the scene loads it starts itself, so the static and instance
        // state survive them.
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Raises the start event.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        ResetABTestData(RemoteConfig.GetInt("TruckShop", ABTestData_TruckShop), RemoteConfig.GetInt("Interstitial_delay", ABTestData_Interstitial_delay),
            RemoteConfig.GetInt("Interstitial_StartLevel", ABTestData_Interstitial_StartLevel), RemoteConfig.GetInt("Interstitial_NewPlacement", ABTestData_Interstitial_NewPlacement),
            RemoteConfig.GetInt("Confversion", ABTestData_Confversion));
        isABTestDataFinish = true;
        FindObjectOfType<FirstLoadingPage>().SetData(EnterMainPage);
        StartCoroutine(EnterGameToMainScene());
    }

    /// <summary>
    /// Enters the game to main scene.
    /// </summary>
    /// <returns>The game to main scene.</returns>
    public IEnumerator EnterGameToMainScene()
    {
        // Game data is read only after Init and a 0.1 s wait, which spans at least one frame.
        SingleMono<GameInitialization>.GetInstance().Init();

        yield return new WaitForSeconds(0.1f);

        string lastSkin = GameData.GetLastlyGetAndUseNotShowSkinID();
        if (!string.IsNullOrEmpty(lastSkin))
        {
            // The saved value must contain a '|' separating two IDs; otherwise skinIds[1] is out
            // of range. Clearing it afterwards means the skin is applied only once.
            string[] skinIds = lastSkin.Split('|');

            GameData.SetUseCarSkin(skinIds[0], skinIds[1]);
            GameData.SetLastlyGetAndUseNotShowSkinID(string.Empty, string.Empty);
        }

        //第一次进入游戏开启魔法塔任务系统
        if (GameData.GetCurrentUnlockMysticLevel() == -1)
        {
            // Runs only while no mystic level is stored. MysticLevel.Lis() must then be non-empty,
            // with a numeric first key.
            GameData.SetCurrentUnlockMysticLevel(Convert.ToInt32(MysticLevel.Lis()[0].key));
            GameData.SetCurrentUnlockMysticLevelProgress(0);
        }

        // These default unlocks run on every launch, not only the first. Keys are matched as exact
        // strings, so an ID missing from its template is never unlocked.
        for (int i = 0; i < TubeTemplate.Lis().Count; i++)
        {
            if (m_kCupDefaultUnlock.Contains(TubeTemplate.Lis()[i].key))
            {
                GameData.SetUnlockDrinkCup(Convert.ToInt32(TubeTemplate.Lis()[i].key));
            }
        }
        for (int i = 0; i < ColorTemplate.Lis().Count; i++)
        {
            if (m_kCreamColorDefaultUnlock.Contains(ColorTemplate.Lis()[i].key))
            {
                GameData.SetUnlockCreamColor(Convert.ToInt32(ColorTemplate.Lis()[i].key));
            }
        }
        for (int i = 0; i < SugarTemplate.Lis().Count; i++)
        {
            if (m_kSugarDefaultUnlock.Contains(SugarTemplate.Lis()[i].key))
            {
                GameData.SetUnlockSugar(Convert.ToInt32(SugarTemplate.Lis()[i].key));
            }
        }

        // Runs after Init because it reads UnlockedMaxLevel from config.
        LoadTuJianUnLockData();

        yield return new WaitForSeconds(0.1f);

        // Until the guide level is finished, start in TapToStartScene with the game camera; after
        // that, open the home scene for the current skin.
        if (!GameData.GetGuideLevelFinish())
        { 
            ChangeToGameHandleSceneLoad();// 屏蔽（FB审核）
        }
        else
        {
            ChangeToMainScene();  //显示
        }

        // Set only after the scene load has been requested.
        isEnterGameToMainScene = true;
    }

    /// <summary>
    ///进入主页面 
    /// </summary>
    public void EnterMainPage()
    {

        // m_kGameControler must already be assigned, or this assignment throws.
        m_kGameControler.mainPage = ResourcesManage.LoadPrefab<MainPage>("Prefab/UI/MainPage", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);
    }

    /// <summary>
    /// Loads the tu jian un lock data.
    /// </summary>
    public void LoadTuJianUnLockData()
    {
        // Rebuilt from scratch on each call. Only icons whose percentage is exactly "100" are
        // added.
        m_kUnLockedIcecreamDic.Clear();
        m_kUnLockedCakeDic.Clear();
        int count = IconTemplate.Lis().Count;
        for (int i = 0; i < count; i++)
        {
            bool isUnlock = false;
            IconTemplate icon = IconTemplate.Lis()[i];
            if (!icon.percentage.Equals("100"))
            {
                continue;
            }

            // The comparison is strict: an icon with key 5 unlocks once UnlockedMaxLevel is 6 or
            // more. Keys must parse as integers.
            if (ClientApp.UnlockedMaxLevel > Convert.ToInt32(icon.key))
            {
                isUnlock = true;
            }
            else
            {
                isUnlock = false;
            }

            // unlocktype "1" goes to the icecream dictionary and "2" to the cake dictionary; any
            // other type is skipped. When keys repeat, the first entry wins.
            if (icon.unlocktype.Equals("1"))
            {
                if (!m_kUnLockedIcecreamDic.ContainsKey(Convert.ToInt32(icon.key)))
                {

                    m_kUnLockedIcecreamDic.Add(Convert.ToInt32(icon.key), isUnlock);
                }

            }
            else
            if (icon.unlocktype.Equals("2"))
            {
                if (!m_kUnLockedCakeDic.ContainsKey(Convert.ToInt32(icon.key)))
                {

                    m_kUnLockedCakeDic.Add(Convert.ToInt32(icon.key), isUnlock);
                }

            }


        }




    }
    /// <summary>
    /// 关卡通关解锁甜品
    /// </summary>
    /// <param name="levelID">Level I.</param>
    public void AddNewUnLockedIcecream(int levelID)
    {
        // Looks up the icon by the level ID, so icon keys and level IDs must match. The entry is
        // forced to true whether or not it was already present.
        IconTemplate icon = IconTemplate.Tem(levelID);
        if (!icon.percentage.Equals("100"))
        {
            return;
        }

        if (icon.unlocktype.Equals("1"))
        {
            if (m_kUnLockedIcecreamDic.ContainsKey(levelID))
            {
                m_kUnLockedIcecreamDic[levelID] = true;
            }
            else
            {
                m_kUnLockedIcecreamDic.Add(levelID, true);
            }

        }
        else
       if (icon.unlocktype.Equals("2"))
        {
            if (m_kUnLockedCakeDic.ContainsKey(levelID))
            {
                m_kUnLockedCakeDic[levelID] = true;
            }
            else
            {
                m_kUnLockedCakeDic.Add(levelID, true);
            }

        }




    }

    /// <summary>
    /// Raises the update event.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    /// <summary>
    /// The 魔法塔皮肤类型
    /// </summary>
    public enum MainSkinType
    {
        /// <summary>
        /// 魔法塔皮肤类型为房间样式.
        /// </summary>
        RoomSkinType = 2,
        /// <summary>
        /// 魔法塔皮肤类型为卡车样式.
        /// </summary>
        CarSkinType = 1,
    }
}
