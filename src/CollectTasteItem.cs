/*
 * Shows one flavour entry in the collection grid and closes the panel when an unlocked, linked
 * entry is tapped. The collection panel's Start calls SetIcecreamIcon right after instantiating
 * the item, so the key, unlock state, reveal flag and owning panel are set before this item's
 * Start reads the reveal flag and plays the burst effect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CollectTasteItem : MonoBehaviour
{
    public Button buttonItem;
    public Image imageIcon;

    /// <summary>
    /// 当前Item代表的数据
    /// </summary>
    private int iconTemplateKey;
    /// <summary>
    /// 当前Item是否解锁并展示
    /// </summary>
    private bool isUnlocked = false;
    /// <summary>
    /// 是否延迟展示gameObject
    /// </summary>
    private bool isDelayedShowCollect = false;
    /// <summary>
    /// 属于哪个图集的界面
    /// </summary>
    private AllIngiedientCollect collectPanel;
    /// <summary>
    /// 图标绑定的指定挑战关卡
    /// </summary>
    private string relationlevelKey = string.Empty;

    void Start()
    {
        buttonItem.onClick.AddListener(ItemClickCallback);
        if(isDelayedShowCollect)
        {
            // The burst effect is parented to this item at scale 220. Its particle renderers are
            // moved to sorting order 4, and an added EffectDestroyByTime component is then told to
            // auto destroy it.
            var effectObj = ResourcesManage.LoadPrefab("Particles/baokai/xx",transform,Vector3.zero,Vector3.zero,new Vector3(220,220,220));
            var particles = effectObj.GetComponentsInChildren<ParticleSystem>();
            
            if(particles != null && particles.Length > 0)
            {
                for(int i = 0; i < particles.Length; i++)
                {
                    particles[i].GetComponent<Renderer>().sortingOrder = 4;
                }
            }
            effectObj.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
            
            // 播放爆开音效
            Common.PlaySoundEffect("Common:bing");

            // After 0.5 s the icon grows to 0.7 over 0.25 s, then drops to 0.5 in 0.1 s with an
            // OutBack ease, which overshoots before settling.
            imageIcon.transform.DOScale(0.7f,0.25f).SetDelay(0.5f).OnComplete(()=>
            {
                imageIcon.transform.DOScale(0.5f, 0.1f).SetEase(Ease.OutBack);
            });
        }
    }
    
    /// <summary>
    /// 设置口味图标，未解锁的图标显示为半透明黑色
    /// </summary>
    public void SetIcecreamIcon(int iconTemplateKey,bool isUnlocked,bool isDelayedShowCollect,AllIngiedientCollect collectPanel)
    {
        this.iconTemplateKey = iconTemplateKey;
        this.isUnlocked = isUnlocked;
        this.isDelayedShowCollect = isDelayedShowCollect;
        this.collectPanel = collectPanel;

        var tem = IconTemplate.Tem(iconTemplateKey);
        
        relationlevelKey = tem.relationlevel;
        // Locked flavours still get their own picture; the tint below darkens it instead of
        // swapping the sprite.
        imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,tem.picture);

        if(!isUnlocked)
        {
            // Image color multiplies the sprite, so black at alpha 150/255 (about 0.59) leaves a
            // dark, semi-transparent silhouette. Unlocked items keep the prefab's color.
            imageIcon.color = new Color(0,0,0,150.0f / 255.0f);
        }
    }

    /// <summary>
    /// 点击图集对应item回调，关闭图集界面
    /// </summary>
    void ItemClickCallback()
    {
        // Taps on locked entries, or on entries whose relationlevel is the string "-1", do
        // nothing, not even the click sound.
        if(!isUnlocked || relationlevelKey.Equals("-1"))
        {
            return;
        }
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // 点击图集图标关闭图集界面
        this.collectPanel.CloseBtnCallback();
    }

    /// <summary>
    /// 进入游戏
    /// </summary>
    void EnterGameScene()
    {
    }
}
