/*
 * Shows the startup loading screen. A progress bar fills over about 3.2 seconds, and a Chinese or
 * English logo is chosen from the string stored under logoKey. Once the bar passes 20% it loads
 * GameScene while this object survives the scene change. When the bar is full, both ClientApp
 * flags are true and the ClientApp singleton exists, it invokes the callback passed to SetData and
 * destroys itself. SetData therefore has to be called before that point.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 第一次加载界面处理
/// </summary>
public class FirstLoadingPage : MonoBehaviour
{
    //logoKey
    public string logoKey;
    //logo_cn
    public GameObject gameObjLogo_cn;
    //logo_en
    public GameObject gameObjLogo_en;
    
    //进度条
    public Image imageProgress;

    /// <summary>
    /// 加载UI完成回调
    /// </summary>
    public delegate void FinishCallback();
    FinishCallback finishCallback;

    bool isStartProgress;

    private float progressDuration = 3.2f;
    private float progressFillAmount;
    private bool isLoadGameScene;
    private void Awake()
    {
        // Kept over its own load of GameScene until the finish below destroys it.
        DontDestroyOnLoad(gameObject);
        UT_Helper.LoadStaticText(this.gameObject);
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(logoKey))
        {
            string logoValue = Common.GetString(logoKey);
            // If the stored value matches neither logo name, both logo objects keep whatever
            // active state they already had.
            if (logoValue.Equals("logo_cn"))
            {
                UT_Helper.SetActive(gameObjLogo_cn, true);
                UT_Helper.SetActive(gameObjLogo_en, false);
            }
            else if (logoValue.Equals("logo_en"))
            {
                UT_Helper.SetActive(gameObjLogo_cn, false);
                UT_Helper.SetActive(gameObjLogo_en, true);
            }
        }
        isStartProgress = true;
    }
    
    public void SetData(FinishCallback finishCallback)
    {
        this.finishCallback = finishCallback;
    }

    private void Update()
    {
        if (!isStartProgress)
        {
            return;
        }
        // At 60 fps each frame adds about 0.0167 / 3.2 ≈ 0.0052, so the bar reaches 1 after
        // roughly 3.2 seconds of frames.
        progressFillAmount += Time.deltaTime / progressDuration;
        if (progressFillAmount > 1)
        {
            progressFillAmount = 1;
            // The bar stays full while these checks repeat every frame until both ClientApp flags
            // are true.
            if (ClientApp.isABTestDataFinish && ClientApp.isEnterGameToMainScene)
            {
                if (SingleMono<ClientApp>.GetInstance() != null)
                {
                    finishCallback();
                    isStartProgress = false;
                    Object.Destroy(gameObject);
                }
            }
        }
        imageProgress.fillAmount = progressFillAmount;
        // The 0.2 mark is reached after about 0.64 seconds. isLoadGameScene keeps the scene load
        // to a single call.
        if (progressFillAmount >= 0.2f && !isLoadGameScene)
        {
            LoadGameScene();
        }
        
    }
    

    void LoadGameScene()
    {
        isLoadGameScene = true;
        SceneManager.LoadScene("GameScene");
    }
}
