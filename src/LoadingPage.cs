/*
 * Drives a full-screen mask with DOTween, fading it to black in 0.15 seconds and back, and hides
 * the page once it is clear. Show returns the tween so callers can add completion work.
 * WhiteEffect plays a separate white flash.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class LoadingPage : MonoBehaviour {

    public Image maskImage;

    public Tweener Show(bool isShow)
    {
        if (isShow)
        {
            UT_Helper.SetActive(gameObject, isShow);
            // Starts fully transparent so the fade-in runs from alpha 0 to 1.
            maskImage.color = new Color(0f, 0f, 0f, 0);
            //黑色渐显
            return DOTween.To((value) =>
            {
                maskImage.color = new Color(maskImage.color.r, maskImage.color.g, maskImage.color.g, value);
            }, 0, 1, 0.15f);
        }
        else
        {
            //黑色渐隐
            return DOTween.To((value) =>
            {
                maskImage.color = new Color(maskImage.color.r, maskImage.color.g, maskImage.color.g, value);
            }, 1, 0, 0.15f).OnComplete(() =>
            {
                // Deactivated only after the fade-out ends, so the mask stays visible while it
                // fades.
                UT_Helper.SetActive(gameObject, isShow);
            });
        }
    }

    /// <summary>
    /// Screen-change cover (SceneConstant.changeLoading): fades in, then runs onComplete.
    /// </summary>
    public void Show(DelegateConstant.OnCompleteHandler onComplete)
    {
        Show(true).OnComplete(() => onComplete());
    }

    public void Close()
    {
        Show(false);
    }

    public void WhiteEffect()
    {
        maskImage.color = new Color(1f, 1f, 1f, 0.8f);
        UT_Helper.SetActive(gameObject, true);
        DOTween.To((value) =>
        {
            maskImage.color = new Color(1f, 1f, 1f, value);
        }, 0.9f, 0f, 0.8f).SetEase(Ease.Linear).OnComplete(() =>
        {
            UT_Helper.SetActive(gameObject, false);
            // Resets to opaque black because Show only tweens alpha and keeps the existing tint,
            // so a later fade-out stays black rather than white.
            maskImage.color = new Color(0f, 0f, 0f, 1f);
        });
    }
}
