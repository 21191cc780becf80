using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skin cell in the skin shop: icon, coin price or video mark (price 0), and owned or in-use
/// marks.
/// </summary>
public class SkinInfoItem : MonoBehaviour
{
    public Image imageIcon;
    public Text textCostGlodCoinCount;
    public GameObject videoMarkGo;
    public GameObject gotMarkGo;
    public GameObject useMarkGo;

    public SkinInfo skinInfo;

    private ClientApp.MainSkinType skinType;
    private string mainSkinID;
    private SkinShopPanel.SkinItemClick onClick;

    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(ItemClickCallback);
    }

    /// <summary>
    /// Called again on a reused cell, so it sets every mark each time.
    /// </summary>
    public void SetItemInfo(ClientApp.MainSkinType skinType, string mainSkinID, SkinInfo info, SkinShopPanel.SkinItemClick onClick)
    {
        this.skinType = skinType;
        this.mainSkinID = mainSkinID;
        this.onClick = onClick;
        skinInfo = info;

        bool isGot = GameData.CheckSkinIsGot(skinType, mainSkinID, info.key);
        bool isUse = GameData.CheckSkinIsUse(skinType, mainSkinID, info.key);

        imageIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, info.skinicon);
        textCostGlodCoinCount.text = info.soldgoldcount.ToString();
        UT_Helper.SetActive(textCostGlodCoinCount.gameObject, !isGot && info.soldgoldcount > 0);
        UT_Helper.SetActive(videoMarkGo, !isGot && info.soldgoldcount == 0);
        UT_Helper.SetActive(gotMarkGo, isGot && !isUse);
        UT_Helper.SetActive(useMarkGo, isUse);
    }

    void ItemClickCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        if (onClick != null)
        {
            onClick(skinType, mainSkinID, this);
        }
    }
}
