/*
 * Shows how far an ingredient's unlock has progressed after a level, then continues the game.
 * SetProgressInfo fills an icon from a start fraction to an end fraction read from IconTemplate
 * entries. When the two differ, it animates both the fill and the percentage text. The continue
 * button is activated after that, and ContinueCallback may open a GetLevelEndSkin panel before
 * handing control back to the game controller.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class IceCreamLockProgress : MonoBehaviour
{
    public Text textTitle;
    public Transform tranIconContent;
    public Image iconGray;
    public Image iconShow;
    public Text textPercent;
    public Button continueBtn;
    /// <summary>
    /// Fill fractions from 0 to 1, taken from template percentages divided by 100.
    /// </summary>
    private float startAmount;
    private float endAmount;

    void Start ()
    {
        continueBtn.onClick.AddListener(ContinueCallback);
    }

    public void SetProgressInfo(int levelID)
    {
        IconTemplate data = IconTemplate.Tem(levelID);
        if (data.unlocktype.Equals("1"))
        {
            textTitle.text = "NEW INGREDIENT";
        }
        else if(data.unlocktype.Equals("2"))
        {
            textTitle.text = "NEW CATEGORY";
        }

        iconGray.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, data.picture);
        iconShow.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, data.picture);
        if (levelID == 1)
        {
            startAmount = 0;
            endAmount = Convert.ToSingle(data.percentage) / 100f;
        }
        else
        {
            IconTemplate beforeLevelData = IconTemplate.Tem(levelID - 1);
            // Consecutive levels with the same number share one item, so progress continues from
            // the previous level's percentage. For example, 40 then 70 fills from 0.4 to 0.7 and
            // counts from 40% to 70%. A different number starts again from 0.
            if (data.number == beforeLevelData.number)
            {
                startAmount = Convert.ToSingle(beforeLevelData.percentage) / 100f;
            }
            else
            {
                startAmount = 0;
            }
            endAmount = Convert.ToSingle(data.percentage) / 100f;
        }

        // Unlock type "2" overrides the computed range with a full fill and hides the percentage
        // text.
        if (data.unlocktype.Equals("2"))
        {
            startAmount = 1;
            endAmount = 1;
            UT_Helper.SetActive(textPercent.gameObject, false);
        }


        // With nothing to animate, the fill, button and text are set at once and no sound plays.
        if (startAmount == endAmount)
        {
            iconShow.fillAmount = endAmount;
            UT_Helper.SetActive(continueBtn.gameObject, true);
            textPercent.text = ((int)(endAmount * 100)) + "%";
        }
        else
        {
            Common.PlaySoundEffect("Common:ding");
            iconShow.fillAmount = startAmount;
            DOTween.To(delegate (float value)
            {
                iconShow.fillAmount = value;
            }, startAmount, endAmount, 1.5f).OnComplete(delegate
            {
                UT_Helper.SetActive(continueBtn.gameObject, true);
                // Reaching a full fill plays the burst effect, with its renderers at sorting order
                // 4, and a sound.
                if(endAmount >= 1)
                {
                    GameObject burstEffect = ResourcesManage.LoadPrefab("Particles/baokai/xx", tranIconContent, new Vector3(0f, 70f, 0f), Vector3.zero, new Vector3(250f, 250f, 250f));
                    ParticleSystem[] particles = burstEffect.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null && particles.Length > 0)
                    {
                        for (int i = 0; i < particles.Length; i++)
                        {
                            particles[i].GetComponent<Renderer>().sortingOrder = 4;
                        }
                    }
                    burstEffect.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
                    Common.PlaySoundEffect("Common:bing");
                }
            });

            //文本显示效果
            textPercent.text = (int)(startAmount * 100) + "%";
            DOTween.To(delegate (float value)
            {
                textPercent.text = ((int)(value * 100)) + "%";
            }, startAmount, endAmount, 1.5f);
        }
    }

    private void ContinueCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        continueBtn.enabled = false;

        if(endAmount >= 1)
        {
        }
        else
        {
            // The end box is shown at most once per finished level because the flag is cleared
            // after the panel is created. SetData runs right after loading, before the panel's
            // Start reads the skin id.
            if (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishHaveEndBox)
            {
                GetLevelEndSkin levelEndSkin = ResourcesManage.LoadPrefab<GetLevelEndSkin>("Prefab/UI/GetLevelEndSkin", SceneConstant.UIContainer.transform, new Vector3(0f, 0f, -450f), Vector3.zero, Vector3.zero);
                levelEndSkin.SetData(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxMainSkinID, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishEndBoxSkinInfoID);
                levelEndSkin.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
                SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelFinishHaveEndBox = false;
            }
            SingleMono<ClientApp>.GetInstance().m_kGameControler.ClickContinueHandle();
        }

        //直接关闭此页面
        this.transform.DOScale(0f, 0.25f).OnComplete(delegate
        {
            Destroy(this.gameObject);
        });
    }

}
