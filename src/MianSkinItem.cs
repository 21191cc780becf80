using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skin set tab in the skin shop; a tap selects the set and lists its skins.
/// </summary>
public class MianSkinItem : MonoBehaviour
{
    public Image imageIcon;
    public GameObject checkedGo;

    private ClientApp.MainSkinType skinType;
    private string mainSkinKey;
    private SkinShopPanel.MainSkinItemClick onClick;

    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(ItemClickCallback);
    }

    public void SetItemInfo(CarMainSkin skin, ClientApp.MainSkinType type, SkinShopPanel.MainSkinItemClick onClick)
    {
        SetItemInfo(skin.key, skin.partsimage, type, onClick);
    }

    public void SetItemInfo(RoomMainSkin skin, ClientApp.MainSkinType type, SkinShopPanel.MainSkinItemClick onClick)
    {
        SetItemInfo(skin.key, skin.partsimage, type, onClick);
    }

    private void SetItemInfo(string key, string partsImage, ClientApp.MainSkinType type, SkinShopPanel.MainSkinItemClick onClick)
    {
        mainSkinKey = key;
        skinType = type;
        this.onClick = onClick;
        imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, partsImage);
        SetCheckedState(false);
    }

    /// <summary>
    /// Also called by the shop to select a set without a tap.
    /// </summary>
    public void ItemClickCallback()
    {
        if (onClick != null)
        {
            onClick(skinType, mainSkinKey, this);
        }
    }

    public void SetCheckedState(bool isChecked)
    {
        UT_Helper.SetActive(checkedGo, isChecked);
    }
}
