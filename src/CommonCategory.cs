/*
 * Fills one collection card in the catalogue panel. SetCategoryInfo spawns a CommonIcecreamIcon
 * into tranItemContent, tints the title background from the template's titlebg code, writes the
 * title and unlock notice text, and stores two flags that Start reads. When a card is both
 * unlocked and marked for a delayed reveal, Start plays a particle burst and a sound, and 0.35 s
 * later LightIcon restores the dimmed icon to full colour. Because Start reads the stored flags,
 * SetCategoryInfo has to run before the card's first Start, in the frame the card is created.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 图鉴分类面板上的prefab：CommonCategory
/// </summary>
public class CommonCategory : MonoBehaviour
{
    public Transform tranItemContent;
    public Image titleBg;
    public Text textTitle;
    public Text textNotice;

    /// <summary>
    /// Channels are written as 0-255 values divided by 255f, for example 172/255f ≈ 0.675, and
    /// alpha defaults to 1.
    /// </summary>
    Color colorType1 = new Color(172/255f, 125/255f, 249/255f);
    Color colorType2 = new Color(98/255f, 223/255f, 121/255f);
    Color colorType3 = new Color(242/255f, 125/255f, 94/255f);
    Color colorType4 = new Color(249/255f, 125/255f, 204/255f);
    Color colorType5 = new Color(224/255f, 224/255f, 9/255f);

    bool isUnlocked = false;
    bool isDelayedShowCollect = false;
    /// <summary>
    /// Kept so that the delayed LightIcon call can reach the icon created in SetCategoryInfo.
    /// </summary>
    CommonIcecreamIcon icecreamIcon;

    void Start()
    {
        if (isUnlocked && isDelayedShowCollect)
        {
            // 显示解锁效果
            GameObject go = ResourcesManage.LoadPrefab("Particles/baokai/xx", tranItemContent,
                new Vector3(0, 70, 0), Vector3.zero, new Vector3(260, 260, 260));
            ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();
            if (ps != null && ps.Length > 0)
            {
                for (int j = 0; j < ps.Length; j++)
                {
                    // Every renderer in the burst gets sorting order 4; GetComponent expects each
                    // ParticleSystem to have a Renderer on the same object.
                    ps[j].GetComponent<Renderer>().sortingOrder = 4;
                }
            }
            go.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
            // 播放音效
            Common.PlaySoundEffect("Common:bing");
            // The icon brightens 0.35 s after the burst starts. Invoke finds LightIcon by its
            // name, so renaming that method silently stops the call.
            Invoke("LightIcon", 0.35f);
        }
    }

    /// <summary>
    /// 图标亮显
    /// </summary>
    void LightIcon()
    {
        // Guards against the case where the Invoke fires but no icon was ever created.
        if (icecreamIcon == null)
        {
            return;
        }
        icecreamIcon.LightIconImage();
    }

    public void SetCategoryInfo(IconTemplate iconInfo, bool isUnlocked, bool isDelayedShowCollect)
    {
        this.isUnlocked = isUnlocked;
        this.isDelayedShowCollect = isDelayedShowCollect;
        // The child icon gets the same delayed flag, so it plays its own burst and sound as well
        // as this card's; a delayed one starts dark until LightIcon.
        icecreamIcon = ResourcesManage.LoadPrefab<CommonIcecreamIcon>(
            "Prefab/UI/CommonIcecreamIcon", tranItemContent, Vector3.zero, Vector3.zero, new Vector3(0.65f, 0.65f, 0.65f));
        icecreamIcon.SetIcecreamIcon(iconInfo.picture, isUnlocked && !isDelayedShowCollect, isDelayedShowCollect);
        // A code other than "1" to "5", or a null code, matches no case and leaves titleBg at its
        // current colour.
        switch (iconInfo.titlebg)
        {
            case "1":
                titleBg.color = colorType1;
                break;
            case "2":
                titleBg.color = colorType2;
                break;
            case "3":
                titleBg.color = colorType3;
                break;
            case "4":
                titleBg.color = colorType4;
                break;
            case "5":
                titleBg.color = colorType5;
                break;
        }

        if (isUnlocked)
        {
            textTitle.text = iconInfo.titletext;
            // 具体根据哪一级逻辑解锁的
            if (System.Convert.ToInt32(iconInfo.key) == LevelTemplate.Lis().Count)
            {
                textNotice.text = "COMING SOON";
            }
            else
            {
                textNotice.text = "UNLOCKED";
            }
        }
        else
        {
            textTitle.text = "???";
            // 具体根据哪一级逻辑解锁的
            if (System.Convert.ToInt32(iconInfo.key) == LevelTemplate.Lis().Count)
            {
                textNotice.text = "???";
            }
            else
            {
                // In every other case the key doubles as the unlocking level, so key "12" gives
                // "Lv12 TO UNLOCK".
                textNotice.text = string.Format("Lv{0} TO UNLOCK", iconInfo.key);
            }
        }
    }
}
