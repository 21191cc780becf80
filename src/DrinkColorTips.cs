/*
 * Shows the drink colour icon for a colour ID by taking the template's coffeedrinkicon sprite from
 * the Icon atlas and resizing the Image to that sprite's native size.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 特调界面的颜色提示
/// </summary>
public class DrinkColorTips : MonoBehaviour
{
    /// <summary>
    /// 饮品颜色
    /// </summary>
    public Image imageDrinkColorIcon;

    void Start()
    {

    }

    public void SetColorIcon(int colorID)
    {
        imageDrinkColorIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icon,
            DrinkColorTemplate.Tem(colorID).coffeedrinkicon);
        imageDrinkColorIcon.SetNativeSize();
    }
}
