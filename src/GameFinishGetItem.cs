/*
 * Animates a star progress bar to the score as a percentage and reports through the callback
 * whether the score reached 100. A score of zero or below empties the bar and reports false at
 * once.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameFinishGetItem : MonoBehaviour
{
    //星收集进度条
    public Image imageFinishProgress;
    //星星icon
    public GameObject gameObjStarIcon;

    private int getScore;
    private ProgressEnd progressEndCallback;

    public delegate void ProgressEnd(bool isGot);
    void Start()
    {
        
    }

    public void SetData(int getScore,ProgressEnd progressEndCallback)
    {
        this.getScore = getScore;
        this.progressEndCallback = progressEndCallback;
        //说明没得到得分
        if (getScore <= 0)
        {
            if (progressEndCallback != null)
            {
                progressEndCallback(false);
            }
            imageFinishProgress.fillAmount = 0;
            return;
        }

        ShowProgressEffect();
    }

    /// <summary>
    /// 显示进度条效果
    /// </summary>
    void ShowProgressEffect()
    {
        // Tweens the fill over one second. For example, a score of 75 fills to 0.75 and reports
        // false, while 100 fills completely and reports true.
        DOTween.To((value) => { imageFinishProgress.fillAmount = value; }, 0, getScore/100f, 1).OnComplete(() =>
        {
            if (progressEndCallback != null)
            {
                progressEndCallback(getScore >= 100);
            }
            
        });
    }
}
