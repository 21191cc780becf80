/*
 * Handles the cup-filling phase and the end of a level for the game controller. Long presses add
 * key points one at a time along currentLevelAllPointInfo. They advance the shared
 * currentCreateIndex, group consecutive points into one rope object held in tranRenderContent, and
 * count each selected colour in currentCreateIceCreamColorInfo. The scoring methods compare those
 * counts, the drink-cup texture counts and the chosen cup and TangLi against saveLevel to produce
 * scores and a star count. The exit methods pick the result panel and, as coroutines, move the UI
 * and scenes on behind the loading page.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using DG.Tweening;
using UnityEngine.EventSystems;

public partial class GameController : SingleMono<GameController> {

    #region 甜度杯子控制

    /// <summary>
    /// Per-point target read by the point creators: targetPos is the local landing spot and rotate
    /// the local Euler angles given to the spawned point; materialColorID is not read in this file.
    /// </summary>
    public class PointInfoInGame
    {
        public Vector3 targetPos;
        public Vector3 rotate;
        public int materialColorID;
    }

    /// <summary>
    /// Level kind passed to StartLevel; this file passes NormalLevel for the next normal level and
    /// VIPLevel for the VIP level.
    /// </summary>
    public enum LevelHandleType
    {
        NormalLevel = 0,
        TastePanelLevel = 1,
        EspecialLevel = 2,
        MysticLevel = 3,
        VIPLevel = 4,
    }

    /// <summary>
    /// Adds at most one key point per createKeyPointWaitTime of real time, so a caller firing every
    /// frame is throttled. While points remain, the first call of a stroke (isSameIcecream false)
    /// spawns a rope from useRopeRender[materialIndex] and makes it tranRenderContent so later
    /// points parent under it. It also steps currentCreateIndex back one, so the new rope
    /// re-creates the previous stroke's last point: index 5 becomes 4, point 4 is made again, and
    /// the index returns to 5. Once every point exists it hides the create button instead.
    /// </summary>
    private void LongPressCreateIceCreamCoffee(int materialIndex)
    {
        if (Time.realtimeSinceStartup - lastCreateTime >= SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime)
        {
            if (SingleMono<GameController>.GetInstance().currentLevelAllPointInfo.Count > SingleMono<GameController>.GetInstance().currentCreateIndex)
            {
                if (!isSameIcecream)
                {
                    GameObject ropeGo = Instantiate(useRopeRender[materialIndex]);
                    ropeGo.transform.SetParent(tranAllIceCreamContent, false);
                    ropeGo.layer = 8;
                    tranRenderContent = ropeGo.transform;
                    ropeRenderCreamCoffeeCurrent = ropeGo.GetComponent<RopeRendererZhiBei>();

                    ropeRenderCreamCoffeeCurrent.currentAllPointCount = currentLevelAllPointInfo.Count;
                    // Set before the step-back, so with index 5 the rope is told 4 points already
                    // exist.
                    ropeRenderCreamCoffeeCurrent.currentCreatedPointCount = SingleMono<GameController>.GetInstance().currentCreateIndex - 1;
                    ropeRenderCreamCoffeeCurrent.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                    ropeRenderCreamCoffeeCurrent.Material = useMaterial[materialIndex];
                    isSameIcecream = true;
                    currentIcecreamLength = 0;

                    if (SingleMono<GameController>.GetInstance().currentCreateIndex > 0)
                    {
                        SingleMono<GameController>.GetInstance().currentCreateIndex -= 1;
                    }
                }
                CreateIceCreamCoffeeKeyPoint(SingleMono<GameController>.GetInstance().currentCreateIndex);
                currentIcecreamLength += 1;

                SingleMono<GameController>.GetInstance().currentCreateIndex += 1;

                lastCreateTime = Time.realtimeSinceStartup;

                if (Voice.GetVibrator())
                {
                    WJUtils.PlayUIImpactFeedback(1);
                }
            }
            else
            {
                ShowCreateIceCreamBtn(false);
            }
        }
    }

    /// <summary>
    /// Spawns pointGo for pointIndex under the current rope at height 3.3 above the target's x and
    /// z, then drops it onto the target with an OutCubic ease. With isAddRecord false the point is
    /// drawn but not counted in the colour record used for scoring.
    /// </summary>
    private void CreateIceCreamCoffeeKeyPoint(int pointIndex, bool isAddRecord = true)
    {
        if (isAddRecord)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID] += 1;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);
            }
        }

        GameObject keyPoint = Instantiate(pointGo);
        keyPoint.transform.SetParent(tranRenderContent, false);
        keyPoint.layer = 8;

        Vector3 targetPoint = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        Vector3 startPosition = new Vector3(targetPoint.x, 3.3f, targetPoint.z);
        // The emitter glides over the same wait time as the press throttle, offset 0.25 back on
        // local z from the point.
        tranIcecreamEmitterContent.DOLocalMove(new Vector3(targetPoint.x, emitterWorkPosY, targetPoint.z - 0.25f), SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime);
        Vector3 targetRotate = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;

        keyPoint.transform.localPosition = startPosition;
        keyPoint.transform.localEulerAngles = targetRotate;
        keyPoint.name = pointIndex.ToString();

        // Duration scales with drop height so every point falls at one speed: a target at y 1.3
        // drops 2 units, taking 0.5 s if keyPointDropDownSpeed is 4.
        float dropDownTime = Mathf.Abs(startPosition.y - targetPoint.y) / keyPointDropDownSpeed;
        keyPoint.transform.DOLocalMove(targetPoint, dropDownTime).SetEase(Ease.OutCubic);
    }

    #endregion

    #region 液体杯子控制

    /// <summary>
    /// Liquid-cup version of LongPressCreateIceCreamCoffee with the same stroke and step-back
    /// handling. It has no wait-time check of its own, resets the rope to the local origin and
    /// rescales gameObjDrinkRongHe after each point.
    /// </summary>
    private void LongPressCreateCreamCoffee(int materialIndex)
    {
        if (currentLevelAllPointInfo.Count > currentCreateIndex)
        {
            if (!isSameIcecream)
            {
                GameObject ropeGo = Instantiate(useRopeRender[materialIndex]);
                ropeGo.transform.SetParent(tranAllIceCreamContent, false);
                ropeGo.layer = 8;
                ropeGo.transform.localPosition = new Vector3(0, 0, 0);
                tranRenderContent = ropeGo.transform;
                ropeRenderCreamCoffeeCurrent = ropeGo.GetComponent<RopeRendererZhiBei>();

                ropeRenderCreamCoffeeCurrent.currentAllPointCount = currentLevelAllPointInfo.Count;
                ropeRenderCreamCoffeeCurrent.currentCreatedPointCount = currentCreateIndex - 1;
                ropeRenderCreamCoffeeCurrent.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                ropeRenderCreamCoffeeCurrent.Material = useMaterial[materialIndex];
                isSameIcecream = true;
                currentIcecreamLength = 0;

                if (currentCreateIndex > 0)
                {
                    currentCreateIndex -= 1;
                }
            }

            CreateCreamCoffeeKeyPoint(currentCreateIndex);
            currentIcecreamLength += 1;
            currentCreateIndex += 1;

            lastCreateTime = Time.realtimeSinceStartup;

            if (currentCreateIndex <= drinkRongHeAllSteps)
            {
                // Grows linearly until currentCreateIndex reaches drinkRongHeAllSteps, where the
                // scale equals drinkRongHeXandYEnd; later points leave it unchanged. Example: end
                // 1, step 0.1, 5 steps and index 3 give 1 - 0.1 × 2 = 0.8.
                float rongHeXandY = drinkRongHeXandYEnd - drinkRongHeDeltaStep * (drinkRongHeAllSteps - currentCreateIndex);

                gameObjDrinkRongHe.transform.localScale = new Vector3(rongHeXandY, rongHeXandY, rongHeXandY);
            }
            if (Voice.GetVibrator())
            {
                WJUtils.PlayUIImpactFeedback(1);
            }
        }
        else
        {
            ShowCreateIceCreamBtn(false);
        }
    }

    /// <summary>
    /// Same spawning as CreateIceCreamCoffeeKeyPoint, except the point starts only 0.3 above its
    /// target and falls at a fixed 4 units per second (0.075 s), and the emitter sits 2.96 above
    /// it.
    /// </summary>
    private void CreateCreamCoffeeKeyPoint(int pointIndex, bool isAddRecord = true)
    {
        if (isAddRecord)
        {
            //添加color记录
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID] += 1;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);

                // Runs only when the first distinct colour is recorded: it shows
                // gameObjDrinkRongHe and gives it that colour's material, loaded from a folder
                // picked by resourcestype plus the template's resource name. Later colours keep
                // this material. A resourcestype other than 1, 2 or 3 leaves the folder prefix
                // empty.
                if (currentCreateIceCreamColorInfo.Count == 1)
                {
                    UT_Helper.SetActive(gameObjDrinkRongHe, true);

                    string tempColorResourceFirstPath = string.Empty;

                    switch (ColorTemplate.Tem(currentSelectIceCreamID).resourcestype)
                    {
                        case "1":
                            tempColorResourceFirstPath = "Materials/";
                            break;
                        case "2":
                            tempColorResourceFirstPath = "Zb_Ting/Materials/naiyou/";
                            break;
                        case "3":
                            tempColorResourceFirstPath = "Cf_Ting/Materials/naiyou/";
                            break;
                    }

                    Material rongHeMaterial = Resources.Load(tempColorResourceFirstPath + ColorTemplate.Tem(currentSelectIceCreamID).resources) as Material;
                    gameObjDrinkRongHe.GetComponent<MeshRenderer>().material = rongHeMaterial;
                }
            }
        }

        GameObject keyPoint = Instantiate(pointGo);
        keyPoint.transform.SetParent(tranRenderContent, false);
        keyPoint.layer = 8;

        Vector3 targetPoint = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        Vector3 startPosition = new Vector3(targetPoint.x, targetPoint.y + 0.3f, targetPoint.z);

        tranIcecreamEmitterContent.DOLocalMove(new Vector3(targetPoint.x, targetPoint.y + 2.96f, targetPoint.z), SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime);
        Vector3 targetRotate = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;

        keyPoint.transform.localPosition = startPosition;
        keyPoint.transform.localEulerAngles = targetRotate;
        keyPoint.name = pointIndex.ToString();

        float dropDownTime = Mathf.Abs(startPosition.y - targetPoint.y) / 4f;
        keyPoint.transform.DOLocalMove(targetPoint, dropDownTime).SetEase(Ease.OutCubic);
    }

    /// <summary>
    /// Creates a point after a delay without counting it.
    /// </summary>
    private IEnumerator CreamCoffeeCreateKeyPointByPointWaitTime(int pointIndex, float waitTime)
    {
        // pointIndex is fixed when the coroutine starts, so the caller can advance
        // currentCreateIndex right away.
        yield return new WaitForSeconds(waitTime);
        CreateCreamCoffeeKeyPoint(pointIndex, false);
    }

    /// <summary>
    /// Tops up a short stroke with uncounted points where CheckCurrentPointIsCanCreate allows. A
    /// one-point stroke gets one point now and a second after createKeyPointWaitTime, and a
    /// two-point stroke gets one more. Longer strokes are left alone. Since isAddRecord is false,
    /// these points do not change the colour counts used for scoring.
    /// </summary>
    private void CheckIcecreamCoffeeLength()
    {
        switch (currentIcecreamLength)
        {
            case 1:
                if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                {
                    CreateCreamCoffeeKeyPoint(currentCreateIndex, false);
                    currentCreateIndex += 1;

                    if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                    {
                        StartCoroutine(CreamCoffeeCreateKeyPointByPointWaitTime(currentCreateIndex, createKeyPointWaitTime));
                        // Advanced now, before the delayed point appears, so the next press does
                        // not reuse this index.
                        currentCreateIndex += 1;
                    }
                }
                break;
            case 2:
                if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                {
                    CreateCreamCoffeeKeyPoint(currentCreateIndex, false);
                    currentCreateIndex += 1;
                }
                break;
        }
    }

    #endregion

    //对比结果
    public int CompareTwoIceCream()
    {
        // Deductions are 15 for a wrong cup, up to 55 for the drink cup, 15 for a wrong TangLi and
        // up to 15 for cream; all of them together take 100 to 0.
        int score = Constant.HUNDRED;

        bool isRightCup = saveLevel.danTongList[0] == currentSelectDantongID;

        if (!isRightCup)
        {
            score -= 15;
        }

        int drinkCupRightNumber = 0;

        foreach (KeyValuePair<int, int> target in drinkCupShowTextureInfo)
        {
            if (currentCreateDrinkCupTexture.ContainsKey(target.Key))
            {
                // Each texture counts at most its target amount, so overfilling one texture cannot
                // make up for another.
                drinkCupRightNumber += (currentCreateDrinkCupTexture[target.Key] > drinkCupShowTextureInfo[target.Key] ? drinkCupShowTextureInfo[target.Key] : currentCreateDrinkCupTexture[target.Key]);
            }
        }

        if (drinkCupRightNumber != 1024)
        {
            float matchedRatio = drinkCupRightNumber / 1024f;

            // The penalty shrinks with the matched share: 512 gives ratio 0.5, 55 × 0.5 truncates
            // to 27, so 28 is deducted.
            score -= 55 - (int)(55 * matchedRatio);
        }

        bool isRightTangLi = saveLevel.tangLiList[0] == currentSelectTangLiID;

        if (!isRightTangLi)
        {
            score -= 15;
        }

        int creamRightNumber = 0;

        foreach (KeyValuePair<int, int> target in iceCreamShowColorInfo)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(target.Key))
            {
                creamRightNumber += (currentCreateIceCreamColorInfo[target.Key] > iceCreamShowColorInfo[target.Key] ? iceCreamShowColorInfo[target.Key] : currentCreateIceCreamColorInfo[target.Key]);
            }
        }

        //在结果判定上需要查看关卡是不是神秘关卡，如果是需要逻辑特殊处理
        switch (saveLevel.levelType)
        {
            case 1:
            case 2:
            case 6:
            case 7:
                // Normal-style levels compare against the point count: 8 matching of 10 points
                // gives 15 - 12 = 3 deducted.
                if (currentLevelAllPointInfo.Count != creamRightNumber)
                {
                    float matchedRatio = (float)creamRightNumber / currentLevelAllPointInfo.Count;

                    score -= 15 - (int)(15 * matchedRatio);
                }
                break;
            case 3:
            case 4:
                //根据神秘数据表中，level对应的keypointlist的数量乘以制作数
                int mysticLevelAllCream = saveLevel.allKeyPointList.Count * currentLevelAllPointInfo.Count;

                // Example: 3 entries in allKeyPointList and 10 points give 30; 24 matched deducts
                // 15 - 12 = 3.
                if (mysticLevelAllCream != creamRightNumber)
                {
                    float matchedRatio = (float)creamRightNumber / mysticLevelAllCream;

                    score -= 15 - (int)(15 * matchedRatio);
                }
                break;
            // Type 5, and any level type not listed, takes no cream penalty.
            case 5:
                break;
        }



        // Any score of 95 or more is raised to a full 100.
        score = score >= 95 ? Constant.HUNDRED : score;

        return score;
    }

    //返回结果，判定几颗星
    public int CurrentLevelGetStarCount()
    {
        // One star for each of the flavour, skill and decoration scores that reaches 100, with a
        // floor of one, so the result is 1 to 3.
        int star = 0;

        if (CalculateFlavorScore() >= Constant.HUNDRED)
        {
            star += 1;
        }
        if (CalculateSkillScore() >= Constant.HUNDRED)
        {
            star += 1;
        }
        if (CalculateDecorationScore() >= Constant.HUNDRED)
        {
            star += 1;
        }

        return star == 0 ? 1 : star;
    }

    /// <summary>
    /// Counts how many distinct shown textures were used at all, ignoring amounts. With one shown
    /// texture, using it gives 100, else 0. Two give 0, 50 or 100, and three give 0, 30, 70 or 100.
    /// Any other number of shown textures gives 0.
    /// </summary>
    public int CalculateFlavorScore()
    {
        int score = 0;

        int usedTextureCount = 0;

        foreach (KeyValuePair<int, int> target in drinkCupShowTextureInfo)
        {
            if (currentCreateDrinkCupTexture.ContainsKey(target.Key))
            {
                usedTextureCount += 1;
            }
        }

        if (drinkCupShowTextureInfo.Count == 1)
        {
            if (usedTextureCount >= 1)
            {
                score = Constant.HUNDRED;
            }
        }
        else if (drinkCupShowTextureInfo.Count == 2)
        {
            if (usedTextureCount < 1)
            {
                score = Constant.ZERO;
            }
            else if (usedTextureCount == 1)
            {
                return 50;
            }
            else
            {
                return Constant.HUNDRED;
            }
        }
        else if (drinkCupShowTextureInfo.Count == 3)
        {
            switch (usedTextureCount)
            {
                case 1:
                    score = 30;
                    break;
                case 2:
                    score = 70;
                    break;
                case 3:
                    score = Constant.HUNDRED;
                    break;
                default:
                    score = Constant.ZERO;
                    break;
            }
        }

        return score;
    }

    /// <summary>
    /// Uses the same capped per-texture sum as CompareTwoIceCream. A ratio of 0.8 or more gives
    /// full marks, below that the truncated percentage, so 700 / 1024 ≈ 0.684 gives 68.
    /// </summary>
    public int CalculateSkillScore()
    {
        int score = 0;

        int drinkCupRightNumber = 0;

        foreach (KeyValuePair<int, int> target in drinkCupShowTextureInfo)
        {
            if (currentCreateDrinkCupTexture.ContainsKey(target.Key))
            {
                drinkCupRightNumber += (currentCreateDrinkCupTexture[target.Key] > drinkCupShowTextureInfo[target.Key] ? drinkCupShowTextureInfo[target.Key] : currentCreateDrinkCupTexture[target.Key]);
            }
        }

        float matchedRatio = drinkCupRightNumber / 1024f;

        if (matchedRatio >= 0.80f)
        {
            score = Constant.HUNDRED;
        }
        else
        {
            score = (int)(Constant.HUNDRED * matchedRatio);
        }

        return score;
    }

    /// <summary>
    /// 30 for the right cup plus 35 each for the right cream colour set and TangLi, so only all
    /// three reach the 100 needed for a star.
    /// </summary>
    public int CalculateDecorationScore()
    {
        int score = 0;

        if (saveLevel.danTongList[0] == currentSelectDantongID)
        {
            score += 30;
        }

        if (CheckCreamSelectRight())
        {
            score += 35;
        }

        if (CheckTangLiSelectRight())
        {
            score += 35;
        }

        return score;
    }

    #region 计算科技

    //检测出水棒的选择情况
    public bool CheckDrinkWaterSelectRight()
    {
        // True when the used textures are exactly the shown set; amounts are not compared.
        if (drinkCupShowTextureInfo.Count != currentCreateDrinkCupTexture.Count)
        {
            return false;
        }

        foreach (KeyValuePair<int, int> target in drinkCupShowTextureInfo)
        {
            if (!currentCreateDrinkCupTexture.ContainsKey(target.Key))
            {
                return false;
            }
        }

        return true;
    }

    //检测cream选择情况
    public bool CheckCreamSelectRight()
    {
        // Same key-set check for cream colours: the right colours in any amounts pass, and one
        // extra or missing colour fails.
        if (iceCreamShowColorInfo.Count != currentCreateIceCreamColorInfo.Count)
        {
            return false;
        }

        foreach (KeyValuePair<int, int> target in iceCreamShowColorInfo)
        {
            if (!currentCreateIceCreamColorInfo.ContainsKey(target.Key))
            {
                return false;
            }
        }

        return true;
    }

    //检测唐李选择情况
    public bool CheckTangLiSelectRight()
    {
        // Only the first entry of tangLiList is compared.
        return saveLevel.tangLiList[0] == currentSelectTangLiID;
    }

    #endregion

    #region 游戏结束处理

    /// <summary>
    /// Replays the current level: empties the first customer's cup, resets with InitGame(false) and
    /// returns to the game-handle scene. During the guide the scene objects are shown and the right
    /// cup is pre-selected through SelectDanTongCallback; otherwise ShowDanTongGo lets the player
    /// pick.
    /// </summary>
    public void ClickReStartHandle()
    {
        //设置当前player手上的杯子为空
        if (allCustomers != null && allCustomers.Count > 0)
        {
            allCustomers[0].ClearCupInHand();
        }

        InitGame(false);
        mainPage.ShowGamePanel(true);

        UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);
        SingleMono<ClientApp>.GetInstance().ChangeToGameHandleScene();

        if (!GameData.GetGuideStageFinish())
        {
            UT_Helper.SetActive(tranAllIceCreamContent.gameObject, true);
            UT_Helper.SetActive(tranLevelShowContent.gameObject, true);
            UT_Helper.SetActive(tranXiangKuang.gameObject, true);
            UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);
            UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
            UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
            //新手教程需要直接让唐李和杯子选好
            SingleMono<ClientApp>.GetInstance().m_kGameControler.SelectDanTongCallback(rightCupIndex, true);

        }
        else
        {
            ShowDanTongGo(true);
        }

        MagicTavernHelper.LevelStart(3, currentLevelNeedGetCondition, currentLevelUseCupCreamSugarID, currentVipLevelID);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = MagicTavernHelper.LevelState.LevelIn;
    }

    //处理继续按钮点击 打开结算界面 2018/7/30
    public void ClickContinueHandle()
    {
        // Shows one result panel. An isshowviplevel other than "0" gets the VIP start panel.
        // Otherwise an isespeciallevel other than "0" gets the special finish panel, and anything
        // else the normal finish panel. Each is loaded at z -500 and scaled to 1 over 0.25 s.
        LevelTemplate levelTemplate = LevelTemplate.Tem(currentLevelID);

        if (!levelTemplate.isshowviplevel.Equals("0"))
        {
            UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);

            VipLevelStart vipLevelStart = ResourcesManage.LoadPrefab<VipLevelStart>("Prefab/UI/VipLevelStart", SceneConstant.UIContainer.transform, new Vector3(0, 0, -500f), Vector3.zero, Vector3.zero);
            vipLevelStart.SetData();
            vipLevelStart.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
        else if (!levelTemplate.isespeciallevel.Equals("0"))
        {
            EspecialCustomFinish finish = ResourcesManage.LoadPrefab<EspecialCustomFinish>("Prefab/UI/EspecialCustomFinish", SceneConstant.UIContainer.transform, new Vector3(0, 0, -500f), Vector3.zero, Vector3.zero);
            finish.SetData();
            finish.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
        else
        {
            LevelFinish finish = ResourcesManage.LoadPrefab<LevelFinish>("Prefab/UI/LevelFinish", SceneConstant.UIContainer.transform, new Vector3(0, 0, -500f), Vector3.zero, Vector3.zero);
            finish.SetData();
            finish.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
    }

    //处理打开结算界面继续按钮的点击 2018/7/30
    public void FinishNormalLevelToContinue()
    {
        // Index 0 returns to the main scene; any other index goes to tap-to-start and starts
        // ClientApp.CurrentLevelID.
        if (ClientApp.CurrentSmallLevelIndex == 0)
        {
            StartCoroutine(OutGameSceneToMainScene());
        }
        else
        {
            StartCoroutine(OutGameSceneToTapStart());
        }
    }

    #endregion

    #region 外部控制接口 2018/8/7

    //从gamescene到mainscene(之前是等级达到了这最后一关，最后一个强制显示最后一关的状态)
    private IEnumerator OutGameSceneToMainScene()
    {
        // The loading page covers the switch: shown, a 0.1 s wait, the changes, then one more
        // frame before it hides.
        SceneConstant.LoadingPage.Show(true);
        yield return new WaitForSeconds(0.1f);

        SingleMono<ClientApp>.GetInstance().ChangeToMainScene();
        InitGame(true);

        mainPage.ShowFirstPanel(true);
        mainPage.ShowTapToStartPanel(false);
        mainPage.ShowGamePanel(false);
        mainPage.ShowHeadContentPanel(false);

        // The reference is cleared after removal so a later exit does not remove the same arrow
        // again.
        if (newTipsJianTouGo != null)
        {
            PrefabController.GetInstance().removePrefab(newTipsJianTouGo.transform);
            newTipsJianTouGo = null;
        }

        yield return null;
        SceneConstant.LoadingPage.Show(false);
    }

    //从gamescene到mainscene（非最后一关进入到tapstart状态), 总结 :     非第一个以及非最后一个 / 第一个剧情 所有车间
    private IEnumerator OutGameSceneToTapStart()
    {
        // Unlike OutGameSceneToMainScene, this path keeps the scene and skips InitGame, then
        // starts the level as a normal level before hiding the loading page.
        SceneConstant.LoadingPage.Show(true);
        yield return new WaitForSeconds(0.1f);

        mainPage.ShowFirstPanel(false);
        mainPage.ShowTapToStartPanel(true);
        mainPage.ShowGamePanel(false);
        mainPage.ShowHeadContentPanel(false);

        if (newTipsJianTouGo != null)
        {
            PrefabController.GetInstance().removePrefab(newTipsJianTouGo.transform);
            newTipsJianTouGo = null;
        }

        yield return null;

        //点击完讲料  没有解锁 和 没有数据的情况里这里启动一个关卡
        StartLevel(ClientApp.CurrentLevelID, LevelHandleType.NormalLevel, false, false, false);
        SceneConstant.LoadingPage.Show(false);
    }

    public IEnumerator FinishGuideLevelToContinue()
    {
        // Main-scene exit for the guide level that also hides the first page bottom, banner and
        // ads, turns off camera handling and opens the skin shop with empty shop info.
        SceneConstant.LoadingPage.Show(true);
        yield return new WaitForSeconds(0.1f);

        SingleMono<ClientApp>.GetInstance().ChangeToMainScene();
        InitGame(true);

        if (newTipsJianTouGo != null)
        {
            PrefabController.GetInstance().removePrefab(newTipsJianTouGo.transform);
            newTipsJianTouGo = null;
        }

        mainPage.ShowFirstPanel(true);
        mainPage.ShowTapToStartPanel(false);
        mainPage.ShowGamePanel(false);
        mainPage.ShowHeadContentPanel(false);
        mainPage.ShowOrHideFirstPageBottom(false);

        PBase.isShowBanner = false;

        WJUtils.HideAds();

        mainPage.isEnableCameraHandle = false;

        SkinShopPanel skinShop = ResourcesManage.LoadPrefab<SkinShopPanel>("Prefab/UI/SkinShopPanel", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        skinShop.SetShopInfo(string.Empty);
        skinShop.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);

        yield return null;
        SceneConstant.LoadingPage.Show(false);
    }

    //进入vip关卡
    public IEnumerator EnterVipLevel()
    {
        // The level starts before the UI switch; one frame passes before customers are hidden and
        // panels change, and the opened flag is saved only after another frame.
        StartLevel(currentVipLevelID, LevelHandleType.VIPLevel, false, false, false);
        yield return null;

        UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);

        mainPage.ShowFirstPanel(false);
        mainPage.ShowTapToStartPanel(false);
        mainPage.ShowGamePanel(true);

        SingleMono<ClientApp>.GetInstance().ChangeToGameHandleScene();

        SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);

        MagicTavernHelper.LevelStart(9, string.Empty, string.Empty, currentVipLevelID);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = MagicTavernHelper.LevelState.LevelIn;

        yield return null;

        GameData.SetIsOpenedVipLevel(true);
    }

    #endregion

    private void Update()
    {
        if (!isGameStart)
        {
            return;
        }

        if (!isCreatePoint)
        {
            return;
        }
    }
}
