/*
 * Shows one cream color in the collection grid. SetData stores the key and flags and then picks
 * the sprite: the template's picture from the icon atlas when unlocked, or the shared
 * "icon_wenhao" sprite when locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectCreamItem : MonoBehaviour
{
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

    void Start()
    {
    }

    /// <summary>
    /// 已解锁或未解锁的图标可以点到测试，已解锁和未解锁图标放的地方不一致
    /// </summary>
    public void SetData(int iconTemplateKey,bool isUnlocked,bool isDelayedShowCollect)
    {
        this.iconTemplateKey = iconTemplateKey;
        this.isUnlocked = isUnlocked;
        this.isDelayedShowCollect = isDelayedShowCollect;

        // The ColorTemplate row is looked up even for a locked entry, though only the unlocked
        // branch reads its picture.
        var tem = ColorTemplate.Tem(iconTemplateKey);

        if(isUnlocked)
        {
            imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,tem.picture);
        }
        else
        {
            imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,"icon_wenhao");
        }
    }
}
