/*
 * Fades a tip in over 0.3 s. After 0.8 s more it rises to local y 300 over 0.6 s and destroys
 * itself, while fading out between 1.1 s and 1.4 s, so both end together.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tips内容管理器
/// 将提示以对话的形式展现给玩家
/// </summary>
public class TipsInfoPanel : MonoBehaviour
{
    public Text textTips;
    public CanvasGroup canvasGPanel;

    // Use this for initialization
    void Start()
    {
        DOTween.To((value) =>
        {
            canvasGPanel.alpha = value;
        }, 0f, 1f, 0.3f).OnComplete(() =>
        {
            transform.DOLocalMoveY(300, 0.6f).SetDelay(0.8f).OnComplete(() =>
            {
                Destroy(this.gameObject);
            });
            DOTween.To((value) =>
            {
                canvasGPanel.alpha = value;
            }, 1f, 0f, 0.3f).SetDelay(1.1f);
        });
    }

    /// <summary>
    /// Starts the panel transparent so that Start's fade-in begins from zero.
    /// </summary>
    public void SetTipsValue(string tipsValue)
    {
        canvasGPanel.alpha = 0;
        this.textTips.text = tipsValue;
    }

}
