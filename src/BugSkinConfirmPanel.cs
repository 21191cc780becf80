/*
 * Confirms the gold-coin purchase of one skin. SetBuyInfo stores the skin type, set id, skin key,
 * price and an optional success callback, and it fills the tip and price texts; Start wires the
 * cancel and confirm buttons. Confirm either charges the coins, records ownership for car or room
 * skins, reports the skin to RenveVanHelper and runs the callback, or, when coins fall short,
 * opens the ad-for-coins popup and removes this panel at once. Cancel and a successful purchase
 * both shrink the panel before destroying it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BugSkinConfirmPanel : MonoBehaviour
{
    public Text textBuyTips;
    public Button buttonCancle;
    public Button buttonConfirm;
    public Text textCostGoldCoin;

    /// <summary>
    /// 记录当前选择的购买类型
    /// </summary>
    private ClientApp.MainSkinType currentSelectSkinType;
    /// <summary>
    /// 当前选择的那套皮肤的唯一性标示
    /// </summary>
    private string currentSelectMainSkinID = string.Empty;
    /// <summary>
    /// 当前选择的那套皮肤的那个皮肤唯一性标示
    /// </summary>
    private string currentSelectSkinInfoID = string.Empty;
    /// <summary>
    /// 当前选择的皮肤需要支付的金币数量
    /// </summary>
    private int costGoldCoin = 0;
    /// <summary>
    /// 记录购买成功之后要处理的列表更新操作
    /// </summary>
    private SkinShopPanel.SkinItemBuySucess buySuccess;

    void Start()
    {
        // 绑定相应购买事件
        buttonCancle.onClick.AddListener(CancelCallback);
        buttonConfirm.onClick.AddListener(ConfirmCallback);
    }

    /// <summary>
    /// 记录当前需要解锁的皮肤类型，和当前需要解锁的皮肤ID
    /// </summary>
    public void SetBuyInfo(ClientApp.MainSkinType skinType,string mainSkinID,string skinInfoKey,int cost,SkinShopPanel.SkinItemBuySucess buySuccess)
    {
        this.currentSelectSkinType = skinType;
        this.currentSelectMainSkinID = mainSkinID;
        this.currentSelectSkinInfoID = skinInfoKey;
        this.costGoldCoin = cost;
        this.buySuccess = buySuccess;

        // The skin name in the tip comes from SkinInfo, looked up by the string skin key.
        textBuyTips.text = string.Format("PURCHASE {0}!", SkinInfo.Tem(currentSelectSkinInfoID).skinname);
        textCostGoldCoin.text = costGoldCoin.ToString();
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    void CancelCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        this.buttonCancle.enabled = false;

        ClosePanel();
    }

    /// <summary>
    /// 确认按钮
    /// 所所处为了简单实现将点击购买按钮界面下方中间位置的两个按钮读写到了这个脚本中处理
    /// </summary>
    void ConfirmCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Using >= lets an exact balance buy: a price of 300 with 300 coins leaves 0.
        if(GameData.GetGoldCoin() >= costGoldCoin)
        {
            Debug.Log("购买成功！");
            // 减少自身金币
            GameData.SetGoldCoin(GameData.GetGoldCoin() - costGoldCoin);
            switch(currentSelectSkinType)
            {
                case ClientApp.MainSkinType.CarSkinType:
                {
                    // 设置当前选择的车辆皮肤
                    GameData.SetOwnCarSkin(currentSelectMainSkinID,System.Convert.ToInt32(currentSelectSkinInfoID));
                    break;
                }
                case ClientApp.MainSkinType.RoomSkinType:
                {
                    // 设置当前选择的房间皮肤
                    GameData.SetOwnRoomSkin(currentSelectMainSkinID,System.Convert.ToInt32(currentSelectSkinInfoID));
                    break;
                }
            }

            // 通知广告调用者购买成功
            RenveVanHelper.GetSkin(System.Convert.ToInt32(currentSelectSkinInfoID),1);
            
            // The callback is optional; a null one is skipped.
            if(buySuccess != null)
            {
                buySuccess();
            }
        }
        else
        {
            // 弹出广告购买界面
            var watchAds = ResourcesManage.LoadPrefab<WatchAdsToGetGoldCoin>("Prefab/UI/WatchAdsToGetGoldCoin",SceneConstant.UIContainer.transform,Vector3.zero,Vector3.zero,Vector3.zero);
            watchAds.SetData(300);
            watchAds.transform.DOScale(1,0.25f).SetEase(Ease.Linear);

            // There is no shrink animation on this path: the panel is destroyed in the same frame
            // the popup appears.
            Destroy(gameObject);
            return;
        }
        // Only the purchase reaches here: the button is disabled and the panel closes.
        this.buttonConfirm.enabled = false;

        ClosePanel();
    }

    /// <summary>
    /// 购买确认界面关闭动画
    /// </summary>
    void ClosePanel()
    {
        // Cancel and a successful confirm both end here, and each disables its own button first so
        // a second click on it cannot start another tween.
        transform.DOScale(0,0.25f).OnComplete(()=>
        {
            Object.Destroy(gameObject);
        });
    }
}
