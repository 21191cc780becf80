/*
 * Presents a newly collected cup or ingredient with a title, icon and effects, then closes through
 * an optional callback. SetCupInfo must run before Start, which reads the page type and id;
 * pageType defaults to CupCollect. A cup page waits for the collect button, while a taste page
 * hides the button and closes itself after two seconds.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;

public class IceCreamCollect : MonoBehaviour
{
    public Transform tranIcecreamContent;
    public Transform tranShanGuangBg;
    public Text textTitle;
    public RectTransform rectTranIconBg;
    public Image imageIcon;
    public Button collectBtn;

    private OpenPageType pageType;
    private int collectID;                                                          //杯子或者原料 id
    /// <summary>
    /// ClosePage runs this before the scale-out starts; it may be null.
    /// </summary>
    private ClosePageCallback closePageCallback;

	// Use this for initialization
	void Awake()
    {
        //加载富文本
        UT_Helper.LoadStaticText(this.gameObject);
    }

	void Start ()
    {
        collectBtn.onClick.AddListener(CollectBtnCallback);
        switch (pageType)
        {
            case OpenPageType.CupCollect:
                textTitle.text = Common.GetString("@1033");
                // Cup icons get a 760 square background and taste icons 590, and then
                // SetNativeSize sizes the icon to its sprite.
                rectTranIconBg.sizeDelta = new Vector2(760, 760);
                imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, TubeTemplate.Tem(collectID).picture);
                UT_Helper.SetActive(collectBtn.gameObject, true);
                break;
            case OpenPageType.TasteCollect:
                textTitle.text = Common.GetString("@1034");
                rectTranIconBg.sizeDelta = new Vector2(590, 590);
                imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon, IconTemplate.Tem(collectID).picture);
                UT_Helper.SetActive(collectBtn.gameObject, false);
                // Invoke calls ClosePage by name after 2 seconds, so renaming it breaks the
                // automatic close.
                Invoke("ClosePage", 2f);
                break;
        }
        imageIcon.SetNativeSize();

        //UI 特效
        tranShanGuangBg.DOLocalRotate(new Vector3(0, 0, 360f), 2f, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
        GameObject confetti = ResourcesManage.LoadPrefab("Particles/lahua/Confetti", SceneConstant.EffectContainer.transform, new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0), new Vector3(2.8f, 2.8f, 2.8f));

        // Every particle renderer under the confetti is given sorting order 4; an empty result
        // skips the loop.
        ParticleSystem[] particles = confetti.GetComponentsInChildren<ParticleSystem>();
        if (particles != null && particles.Length > 0)
        {
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].GetComponent<Renderer>().sortingOrder = 4;
            }
        }
        confetti.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
        Common.PlaySoundEffect("Common:unlock");
    }



    public void SetCupInfo(OpenPageType pageType, int collectID, ClosePageCallback closePageCallback)
    {
        this.pageType = pageType;
        this.collectID = collectID;
        this.closePageCallback = closePageCallback;
    }

    private void CollectBtnCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Disabling the button keeps a second tap from firing the callback twice.
        collectBtn.enabled = false;
        ClosePage();
    }

    private void ClosePage()
    {
        // The callback runs immediately, not after the 0.25 second scale-out.
        if(closePageCallback != null)
        {
            closePageCallback();
        }
        this.transform.DOScale(0f, 0.25f).OnComplete(delegate
        {
            // The shine loops forever, so it is stopped with the page.
            tranShanGuangBg.DOKill();
            Destroy(this.gameObject);
        });
    }


    public delegate void ClosePageCallback();

    public enum OpenPageType
    {
        CupCollect = 0,
        TasteCollect = 1,
    }
}
