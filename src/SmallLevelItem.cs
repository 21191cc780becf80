/*
 * Shows one level marker in one of two modes. In immediate mode it shows the icon only when the
 * level is unlocked, with a check badge, or with a star badge if the icon should be shown. In wait
 * mode it fills the icon over 1.5 s, plays a sound, pops its scale, and then shows the check badge
 * only if the level is unlocked.
 */
#pragma warning disable 108,114
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SmallLevelItem : MonoBehaviour
{
    public Image imageItemIcon;
    public Image imageEspecialOrTips;

    private bool isUnlock;
    private bool isWaitForShow;
    private bool isShowIcon;

    void Start()
    {
    }

    public void SetData(bool isUnlock, bool isShowIcon, bool isWaitForShow = false)
    {
        this.isUnlock = isUnlock;
        this.isShowIcon = isShowIcon;
        this.isWaitForShow = isWaitForShow;

        // In immediate mode with both flags false, the badge object is left as it was.
        if (!isWaitForShow)
        {
            UT_Helper.SetActive(imageItemIcon.gameObject, isUnlock);
            if (isUnlock)
            {
                UT_Helper.SetActive(imageEspecialOrTips.gameObject, true);
                imageEspecialOrTips.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "icon_gou");
                imageEspecialOrTips.SetNativeSize();
            }
            else if (isShowIcon)
            {
                UT_Helper.SetActive(imageEspecialOrTips.gameObject, true);
                imageEspecialOrTips.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "icon_xing");
                imageEspecialOrTips.SetNativeSize();
            }
        }
        else
        {
            // The fill starts at 0 and the icon is shown whatever isUnlock is. The 1.2 scale pop
            // runs only after the fill reaches 1.
            imageItemIcon.fillAmount = 0;
            UT_Helper.SetActive(imageItemIcon.gameObject, true);
            DOTween.To((value) =>
            {
                imageItemIcon.fillAmount = value;
            }, 0, 1, 1.5f).OnComplete(() =>
             {
                 Common.PlaySoundEffect("Common:ding");
                 imageItemIcon.transform.DOScale(1.2f, 0.25f).OnComplete(() =>
                 {
                     imageItemIcon.transform.DOScale(1, 0.1f);

                     UT_Helper.SetActive(imageEspecialOrTips.gameObject, isUnlock);
                     imageEspecialOrTips.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "icon_gou");
                     imageEspecialOrTips.SetNativeSize();
                 });
             });
        }
    }
}
