/*
 * Confirms a gold coin gain and, on close, animates the main page's coin counter and flies coin
 * trails toward it. SetData must be called with the gained amount before the close button is
 * pressed. The counter animation starts from the current stored balance minus that amount, so the
 * coins are expected to be saved in GameData already when the panel closes.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;

public class GotGoldCoinPanel : MonoBehaviour
{
    public Text textTips;
    public Button buttonClose;
    private int getCoinCount;


    private void Awake()
    {
        //加载富文本
        UT_Helper.LoadStaticText(this.gameObject);
    }

    void Start ()
    {
        buttonClose.onClick.AddListener(CloseCallback);
    }


    public void SetData(int getCoinCount)
    {
        this.getCoinCount = getCoinCount;
        textTips.text = string.Format(Common.GetString("@1048"), getCoinCount.ToString());
    }


    private void CloseCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        buttonClose.enabled = false;
        this.transform.DOScale(0f, 0.25f).OnComplete(delegate
        {
            Destroy(this.gameObject);
        });

        // After a 1 second delay the main page text counts up over 1.5 seconds, then is set once
        // more to the exact stored balance. For example, a balance of 1500 with 300 gained shows
        // 1200 rising to 1500. This tween writes to the main page, not the panel, so it keeps
        // running after the panel is destroyed.
        DOTween.To(delegate (float value)
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.textGoldCoinCount.text = UT_Helper.ConvertBigNumber((int)value);
        }, GameData.GetGoldCoin() - getCoinCount, GameData.GetGoldCoin(), 1.5f).SetDelay(1f).OnComplete(delegate 
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.textGoldCoinCount.text = UT_Helper.ConvertBigNumber(GameData.GetGoldCoin());
        });

        GameObject clickEffect = ResourcesManage.LoadPrefab("Particles/dianji/dianji", SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.tranGoldCoin, new Vector3(-53f, 7f, 0f), Vector3.zero, Vector3.one);
        clickEffect.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();


        Vector3 goldCoinPosition = SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.tranGoldCoin.position;
        // The coin icon's world position is converted to screen space and then to a local point of
        // this panel's rect, which the trails use as their target.
        Vector2 goldCoinScreenPosition = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, goldCoinPosition);
        Vector2 goldCoinLocalPosition = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.GetComponent<RectTransform>(), goldCoinScreenPosition, SceneConstant.MainCamera, out goldCoinLocalPosition);


        // Three trails start 0, 0.3 and 0.6 seconds apart. Each travels for 1 second to the target
        // at z -500 and is destroyed on arrival.
        GameObject flyEffectCollectGo1 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.transform, new Vector3(0f, 0f, 0f), Vector3.zero, Vector3.one);
        flyEffectCollectGo1.transform.DOLocalMove(new Vector3(goldCoinLocalPosition.x, goldCoinLocalPosition.y, -500), 1f).OnComplete(delegate
        {
            Destroy(flyEffectCollectGo1);
        });

        GameObject flyEffectCollectGo2 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.transform, new Vector3(0f, 0f, 0f), Vector3.zero, Vector3.one);
        flyEffectCollectGo2.transform.DOLocalMove(new Vector3(goldCoinLocalPosition.x, goldCoinLocalPosition.y, -500), 1f).SetDelay(0.3f).OnComplete(delegate
        {
            Destroy(flyEffectCollectGo2);
        });

        GameObject flyEffectCollectGo3 = ResourcesManage.LoadPrefab("Particles/tuowei/tuowei", SingleMono<ClientApp>.GetInstance().m_kGameControler.mainPage.transform, new Vector3(0f, 0f, 0f), Vector3.zero, Vector3.one);
        flyEffectCollectGo3.transform.DOLocalMove(new Vector3(goldCoinLocalPosition.x, goldCoinLocalPosition.y, -500), 1f).SetDelay(0.6f).OnComplete(delegate
        {
            Destroy(flyEffectCollectGo3);
        });
    }
}
