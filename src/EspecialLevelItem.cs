/*
 * Shows one entry in the special-level selection list. SetItemInfo stores the level template and
 * the panel. If the level's key is in GameData's unlocked list, it shows the level icon at half
 * scale and enables the button; otherwise it shows a lock sprite at full scale and disables the
 * button. It then turns on the earned stars. SetLevelItemUnkock switches an entry to the unlocked
 * look and reads the stored template, so SetItemInfo must have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 选择特殊关卡界面的item
/// </summary>
public class EspecialLevelItem : MonoBehaviour
{
    public Image imageItemIcon;
    public GameObject[] gameObj_stars;
    public Button buttonItem;

    EspecialLevel levelInfo;
    AllIngiedientCollect collectPanel;

    void Start()
    {
        buttonItem.onClick.AddListener(ItemClickCallback);
    }

    /// <summary>
    /// 设置特殊关卡item信息
    /// </summary>
    /// <param name="levelInfo"></param>
    public void SetItemInfo(EspecialLevel levelInfo, AllIngiedientCollect collectPanel)
    {
        this.levelInfo = levelInfo;
        this.collectPanel = collectPanel;

        List<int> unlocks = GameData.GetUnlockEspecialLevelIDs();
        if (unlocks.Contains(System.Convert.ToInt32(this.levelInfo.key)))
        {
            imageItemIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            imageItemIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,
                this.levelInfo.showicon);
            buttonItem.enabled = true;
        }
        else
        {
            imageItemIcon.transform.localScale = Vector3.one;
            imageItemIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "suo");
            buttonItem.enabled = false;
        }
        imageItemIcon.SetNativeSize();

        int starValue = GameData.GetEspecialLevelInfo(System.Convert.ToInt32(this.levelInfo.key));
        // Stars are only switched on, starting from the first one, and stars that are already
        // active stay on. starValue must be at most gameObj_stars.Length.
        for (int i = 0; i < starValue; i++)
        {
            UT_Helper.SetActive(gameObj_stars[i], true);
        }
    }

    /// <summary>
    /// 设置解锁后的item状态
    /// </summary>
    public void SetLevelItemUnkock()
    {
        imageItemIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        imageItemIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, levelInfo.showicon);
        buttonItem.enabled = true;
        imageItemIcon.SetNativeSize();
    }

    /// <summary>
    /// item点击回调
    /// </summary>
    void ItemClickCallback()
    {
        Debug.Log("进入特殊关卡...");
    }

    /// <summary>
    /// 进入特殊关卡游戏
    /// </summary>
    void EnterGameScene()
    {

    }
}
