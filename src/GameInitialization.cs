/*
 * Holds the scene's shared objects, set in the Inspector, and copies them into SceneConstant's
 * static slots when Init runs, so other code can reach them. Init also chooses ClientApp's camera
 * field of view for notched or normal screens. It then starts an unload of unused resources that
 * repeats every 90 seconds until this object is destroyed. Start sets the frame rate to 60, turns
 * off multitouch and hides the FPS label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameInitialization : SingleMono<GameInitialization>
{
    /// <summary>
    /// 方便全局使用的协程
    /// </summary>
    public GameCoroutine coroutine;

    /// <summary>
    /// 场景基础结构
    /// </summary>
    public GameObject sceneRoot;
    public GameObject uiContainer;
    public GameObject effectContainer;
    public Camera mainCamera;
    public Camera sceneCamera;
    public GameObject sceneLight;
    public LoadingPage loadingPage;

    public static bool isShowFPS = true;
    public Text textFPSValue;

    /// <summary>
    /// 适配比
    /// </summary>
    public float screenAdjustor;
    /// <summary>
    /// 最后一次刷新FPS的时刻
    /// </summary>
    private float lastUpdateShowTime;
    /// <summary>
    /// FPS刷新间隔
    /// </summary>
    private float updateShowDeltaTime = 0.3f;

    private int frameUpdate;
    private float currentFPS;

    void Start()
    {
        // 设置
        Application.targetFrameRate = 60;
        Input.multiTouchEnabled = false;
        UT_Helper.SetActive(textFPSValue.gameObject, false);
    }

    public void Init()
    {
        SceneConstant.Coroutine = coroutine;
        SceneConstant.SceneRoot = sceneRoot;
        SceneConstant.UIContainer = uiContainer;
        SceneConstant.EffectContainer = effectContainer;
        SceneConstant.MainCamera = mainCamera;
        SceneConstant.SceneCamera = sceneCamera;
        SceneConstant.SceneLight = sceneLight;
        SceneConstant.LoadingPage = loadingPage;
        // changeLoading and LoadingPage both point to the same LoadingPage instance.
        SceneConstant.changeLoading = loadingPage;
        
        //主场景适配
        if (WJUtils.IsIphoneXSeries() || WJUtils.IsAndroidNotchSupport())
        {
            // Both branches set the same rotations; only the field-of-view constants differ.
            SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraFieldOfView = ClientApp.mainScene_SceneCameraFieldOfView_iphoneX;
            SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraRotation = Vector3.zero;

            SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraFieldOfView = ClientApp.gameScene_SceneCameraFieldOfView_iphoneX;
            SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation = new Vector3(12, 0, 0);
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraFieldOfView = ClientApp.mainScene_SceneCameraFieldOfView_normal;
            SingleMono<ClientApp>.GetInstance().mainSceneSceneCameraRotation = Vector3.zero;

            SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraFieldOfView = ClientApp.gameScene_SceneCameraFieldOfView_normal;
            SingleMono<ClientApp>.GetInstance().gameSceneSceneCameraRotation = new Vector3(12, 0, 0);
        }


        //定时释放没用的资源
        UnloadUnusedAssets();
    }

    /// <summary>
    /// Reschedules itself by name with Invoke, so renaming the method ends the loop. Calling Init
    /// more than once would start a second loop.
    /// </summary>
    private void UnloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
        Invoke("UnloadUnusedAssets", 90);
    }

    private void OnDestroy()
    {
        // Cancels the pending Invoke so the unload loop stops with this object.
        CancelInvoke();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
}
