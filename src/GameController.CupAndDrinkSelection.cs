/*
 * Drives the level-start preview and the first two setup steps: choosing a cup, then showing the
 * drink-colour choices for it. ShowDanTongGo lays out up to three cup handles and, on level 1,
 * queues a delayed hint over the cup button that matches the level's first cup.
 * SelectDanTongCallback accepts one cup and moves it into tranAllIceCreamContent; when its tween
 * ends it calls ShowDrinkBtnGo(true). That call places layer markers beside the cup lid and lays
 * out the drink handles, whose tween completions add hint and drink icons; ShowDrinkBtnGo(false)
 * lowers the handles and empties the icon container. newTipsGo is the single shared hint object,
 * and a non-zero currentSelectDantongID both blocks a second cup choice and cancels a pending cup
 * hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public partial class GameController : SingleMono<GameController>
{
    void ShowLevelModel()
    {
        GameObject previewGo = null;
        // Stops any running scale tween on the container first, so the new pop-in below starts
        // from zero instead of fighting a half-finished one.
        tranTapToStartPageShowModel.DOKill();
        // DestroyImmediate is required here: Object.Destroy is deferred to the end of the frame,
        // so childCount would never drop and this loop would not end.
        while (tranTapToStartPageShowModel.childCount > 0)
        {
            GameObject.DestroyImmediate(tranTapToStartPageShowModel.GetChild(0).gameObject);
        }
        // Clones the level's showcase content into the cleared container, so the preview is a
        // separate copy and the original stays where it is.
        previewGo = GameObject.Instantiate(tranLevelShowContent.gameObject, tranTapToStartPageShowModel);
        UT_Helper.SetActive(previewGo, true);
        // GetComponentsInChildren includes the root transform, so the clone and every descendant
        // move to layer 8.
        Transform[] previewChildren = previewGo.GetComponentsInChildren<Transform>();
        for(int i=0;i< previewChildren.Length;i++)
        {
            previewChildren[i].gameObject.layer = 8;
        }
        previewGo.transform.localPosition = new Vector3(-0.48f, -0.13f, 0);
        previewGo.transform.localRotation = Quaternion.Euler(new Vector3(0, -180, 0));
        previewGo.transform.localScale = new Vector3(0.175f, 0.175f, 0.175f);
        // The container starts at zero scale and, after a 0.5 s delay, grows over 0.5 s to 1.8
        // with an OutBack overshoot; the clone's own 0.175 scale multiplies with this, giving
        // 0.315 at rest.
        tranTapToStartPageShowModel.localScale = Vector3.zero;
        UT_Helper.SetActive(tranTapToStartPageShowModel.gameObject, true);
        tranTapToStartPageShowModel.DOScale(1.8f, 0.5f).SetEase(Ease.OutBack).SetDelay(0.5f);
    }

    /// <summary>
    /// Spawns one copy of pointGo under iceCreamParent; with worldPositionStays false, position and
    /// rotation (Euler degrees) are read in iceCreamParent's local space, and only the copy's root
    /// object is put on layer 8.
    /// </summary>
    void CreateKeyPointByPoint(Transform iceCreamParent, Vector3 position, Vector3 rotation)
    {
        GameObject keyPoint = GameObject.Instantiate(pointGo);
        keyPoint.transform.SetParent(iceCreamParent, false);
        keyPoint.layer = 8;
        keyPoint.transform.localPosition = position;
        keyPoint.transform.localEulerAngles = rotation;
    }

    #region  关卡提示
    /// <summary>
    /// Guide hints appear only on level 1; every other level ID returns false.
    /// </summary>
    bool IsShowNewTips()
    {
        if(currentLevelID==1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Takes a world position, projects it to the screen through SceneCamera, then into
    /// UIContainer's local space with MainCamera as the UI camera. Showing creates the tip only
    /// when newTipsGo is null; an existing tip is left where it is.
    /// </summary>
    void ShowNewTips(bool isShow, Vector3 position)
    {
        if(isShow)
        {
            Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
            Vector2 localPoint = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
            if(newTipsGo==null)
            {
                Transform tran = PrefabController.GetInstance().GetPrefab("Prefab/UI/NewTips");
                tran.SetParent(SceneConstant.UIContainer.transform);
                tran.localPosition = new Vector3(localPoint.x, localPoint.y, 0);
                tran.localEulerAngles = Vector3.zero;
                tran.localScale = Vector3.one;
                newTipsGo = tran.gameObject;
            }
        }
        else
        {
            // Hiding hands the tip back to PrefabController and clears the field, so the next show
            // builds a new one at the new position.
            if(newTipsGo!=null)
            {
                PrefabController.GetInstance().removePrefab(newTipsGo.transform);
                newTipsGo = null;
            }
        }
    }
    #endregion

    #region  展示蛋筒杯子
    public void ShowDanTongGo(bool isShow)
    {
        // The page is set to small level 1 and the cup-select page is toggled; with isShow false
        // nothing else happens, so scene objects shown by an earlier call stay as they are.
        mainPage.SetCurrentSmallLevel(1);
        mainPage.ShowOrHideSelectCupPage(isShow);
        if (isShow)
        {
            UT_Helper.SetActive(tranAllIceCreamContent.gameObject, true);
            UT_Helper.SetActive(tranLevelShowContent.gameObject, true);
            UT_Helper.SetActive(tranXiangKuang.gameObject, true);
            UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);
            UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
            UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);

            // The layout depends on how many distinct cup IDs the three handles hold. When all
            // three are equal, handles 1 and 2 overlap at the centre and only one ID goes to the
            // page, with 0 in the other slots.
            if(danTongHandle01.danTongID==danTongHandle02.danTongID && danTongHandle01.danTongID == danTongHandle03.danTongID)
            {
                danTongHandle01.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                danTongHandle02.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                danTongHandle03.transform.localPosition = new Vector3(1.45f, 0.02f, -4.4f);
                mainPage.SetCupData(danTongHandle01.danTongID, 0, 0);
            }
            else if(danTongHandle01.danTongID != danTongHandle02.danTongID && (danTongHandle01.danTongID == danTongHandle03.danTongID || danTongHandle02.danTongID == danTongHandle03.danTongID))
            {
                // Two distinct IDs, where handle 3 repeats handle 1 or 2: handles 1 and 2 sit at
                // ±0.85, handle 3 is parked at 1.45, and its slot gets 0.
                danTongHandle01.transform.localPosition = new Vector3(-0.85f, 0.02f, -4.4f);
                danTongHandle02.transform.localPosition = new Vector3(0.85f, 0.02f, -4.4f);
                danTongHandle03.transform.localPosition = new Vector3(1.45f, 0.02f, -4.4f);
                mainPage.SetCupData(danTongHandle01.danTongID, danTongHandle02.danTongID, 0);
            }
            else
            {
                // Every other combination lands here, including 1 and 2 equal with 3 different:
                // for IDs 5, 5, 7 the first test fails on 7 and the second on 5 == 5, so all three
                // handles are spaced at −1.25, 0, 1.25 and all three IDs are sent.
                danTongHandle01.transform.localPosition = new Vector3(-1.25f, 0.02f, -4.4f);
                danTongHandle02.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                danTongHandle03.transform.localPosition = new Vector3(1.25f, 0.02f, -4.4f);
                mainPage.SetCupData(danTongHandle01.danTongID, danTongHandle02.danTongID, danTongHandle03.danTongID);
            }

            // On level 1, a hint is queued over each cup button whose handle holds the level's
            // first required cup ID. If several handles share that ID, several coroutines run
            // against the same newTipsGo, and the last one to finish sets its position. The button
            // is a UI object, so its world position is projected with MainCamera rather than
            // SceneCamera.
            if(IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle01.danTongID)
            {
                Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, mainPage.cupSelectBtn01.transform.position);
                Vector2 localPoint = Vector2.zero;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
                StartCoroutine(ShowCupGuideEffect(new Vector3(localPoint.x, localPoint.y, 0)));
            }

            if (IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle02.danTongID)
            {
                Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, mainPage.cupSelectBtn02.transform.position);
                Vector2 localPoint = Vector2.zero;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
                StartCoroutine(ShowCupGuideEffect(new Vector3(localPoint.x, localPoint.y, 0)));
            }

            if (IsShowNewTips() && saveLevel.danTongList[0] == danTongHandle03.danTongID)
            {
                Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.MainCamera, mainPage.cupSelectBtn03.transform.position);
                Vector2 localPoint = Vector2.zero;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(SceneConstant.UIContainer.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
                StartCoroutine(ShowCupGuideEffect(new Vector3(localPoint.x, localPoint.y, 0)));
            }

        }
    }

    IEnumerator ShowCupGuideEffect(Vector3 showPos)
    {
        // Delay lets the cup buttons settle before the hint appears; a cup picked during the wait
        // cancels it.
        yield return new WaitForSeconds(0.8f);
        if (currentSelectDantongID != 0)
        {
            yield break;
        }
        // An existing tip is moved and re-activated here; unlike ShowNewTips, this path does
        // reposition a tip that already exists.
        if (newTipsGo == null)
        {
            Transform tran = PrefabController.GetInstance().GetPrefab("Prefab/UI/NewTips");
            tran.SetParent(SceneConstant.UIContainer.transform);
            tran.localPosition = showPos;
            tran.localEulerAngles = Vector3.zero;
            tran.localScale = Vector3.one;
            newTipsGo = tran.gameObject;
        }
        else
        {
            newTipsGo.transform.localPosition = showPos;
            newTipsGo.transform.localEulerAngles = Vector3.zero;
            newTipsGo.transform.localScale = Vector3.one;
            UT_Helper.SetActive(newTipsGo, true);
        }
    }
    #endregion

    #region  选中杯子
    /// <summary>
    /// A cup is accepted only while currentSelectDantongID is 0; once it is set, every call returns
    /// at once. An index outside 0–2 still hides the cup page, moves to small level 2 and removes
    /// the hint, but records no cup.
    /// </summary>
    public void SelectDanTongCallback(int index, bool notMoveEffect = false)
    {
        if(currentSelectDantongID != 0)
        {
            return;
        }
        mainPage.ShowOrHideSelectCupPage(false);
        mainPage.SetCurrentSmallLevel(2);
        ShowNewTips(false, Vector3.zero);
        switch (index)
        {
            case 0:
                // currentCoffeeCup is read from the handle after CreateCupModel runs, and
                // ShowDrinkBtnGo later depends on it for the lid positions.
                danTongHandle01.CreateCupModel();
                currentSelectDantongID = danTongHandle01.danTongID;
                currentCoffeeCup = danTongHandle01.currentCoffeeCup;
                // Re-parenting with worldPositionStays true keeps the cup where it stood, so the
                // tweens below move it from its selection spot to the centre of
                // tranAllIceCreamContent.
                danTongHandle01.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                // notMoveEffect snaps the cup to its template height, zero rotation and template
                // scale. The rotation is already zero, so the 0.6 s rotate tween changes nothing
                // and only delays ShowDrinkBtnGo.
                if (notMoveEffect)
                {
                    danTongHandle01.danTongGo.transform.localPosition = new Vector3(0, TubeTemplate.Tem(danTongHandle01.danTongID).resourcesposY, 0);
                    danTongHandle01.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    danTongHandle01.danTongGo.transform.localScale = TubeTemplate.Tem(danTongHandle01.danTongID).resourcesscale * Vector3.one;
                    danTongHandle01.danTongGo.transform.DOLocalRotate(Vector3.zero, 0.6f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        ShowDrinkBtnGo(true);
                    });
                }
                else
                {
                    // Animated path: a 0.1 s uniform scale to the template's resourcesscale, then
                    // a 0.5 s move to (0, resourcesposY, 0). Rotation is snapped to zero only
                    // after the move, and only then are the drink handles shown.
                    danTongHandle01.danTongGo.transform.DOScale(TubeTemplate.Tem(danTongHandle01.danTongID).resourcesscale, 0.1f).OnComplete(() =>
                    {
                        danTongHandle01.danTongGo.transform.DOLocalMove(new Vector3(0, TubeTemplate.Tem(danTongHandle01.danTongID).resourcesposY, 0), 0.5f).OnComplete(() =>
                        {
                            danTongHandle01.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            ShowDrinkBtnGo(true);
                        });
                    });
                }
                break;
            case 1:
                // Same sequence as case 0 for the second handle; a change to one case has to be
                // repeated in the other two.
                danTongHandle02.CreateCupModel();
                currentSelectDantongID = danTongHandle02.danTongID;
                currentCoffeeCup = danTongHandle02.currentCoffeeCup;
                danTongHandle02.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                if (notMoveEffect)
                {
                    danTongHandle02.danTongGo.transform.localPosition = new Vector3(0, TubeTemplate.Tem(danTongHandle02.danTongID).resourcesposY, 0);
                    danTongHandle02.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    danTongHandle02.danTongGo.transform.localScale = TubeTemplate.Tem(danTongHandle02.danTongID).resourcesscale * Vector3.one;
                    danTongHandle02.danTongGo.transform.DOLocalRotate(Vector3.zero, 0.6f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        ShowDrinkBtnGo(true);
                    });
                }
                else
                {
                    danTongHandle02.danTongGo.transform.DOScale(TubeTemplate.Tem(danTongHandle02.danTongID).resourcesscale, 0.1f).OnComplete(() =>
                    {
                        danTongHandle02.danTongGo.transform.DOLocalMove(new Vector3(0, TubeTemplate.Tem(danTongHandle02.danTongID).resourcesposY, 0), 0.5f).OnComplete(() =>
                        {
                            danTongHandle02.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            ShowDrinkBtnGo(true);
                        });
                    });
                }
                break;
            case 2:
                // Same sequence as case 0 for the third handle.
                danTongHandle03.CreateCupModel();
                currentSelectDantongID = danTongHandle03.danTongID;
                currentCoffeeCup = danTongHandle03.currentCoffeeCup;
                danTongHandle03.danTongGo.transform.SetParent(tranAllIceCreamContent, true);
                if (notMoveEffect)
                {
                    danTongHandle03.danTongGo.transform.localPosition = new Vector3(0, TubeTemplate.Tem(danTongHandle03.danTongID).resourcesposY, 0);
                    danTongHandle03.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    danTongHandle03.danTongGo.transform.localScale = TubeTemplate.Tem(danTongHandle03.danTongID).resourcesscale * Vector3.one;
                    danTongHandle03.danTongGo.transform.DOLocalRotate(Vector3.zero, 0.6f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        ShowDrinkBtnGo(true);
                    });
                }
                else
                {
                    danTongHandle03.danTongGo.transform.DOScale(TubeTemplate.Tem(danTongHandle03.danTongID).resourcesscale, 0.1f).OnComplete(() =>
                    {
                        danTongHandle03.danTongGo.transform.DOLocalMove(new Vector3(0, TubeTemplate.Tem(danTongHandle03.danTongID).resourcesposY, 0), 0.5f).OnComplete(() =>
                        {
                            danTongHandle03.danTongGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            ShowDrinkBtnGo(true);
                        });
                    });
                }
                break;
        }
    }
    #endregion

    #region  Drink icon
    public void ShowDrinkBtnGo(bool isShow)
    {
        if(isShow)
        {
            // Level types 6 and 7, read through ClientApp's controller, get the foam model. It is
            // loaded under tranAllIceCreamContent at the start scale, put on layer 8 together with
            // all its children, and then hidden.
            if(SingleMono<ClientApp>.GetInstance().m_kGameControler.saveLevel.levelType == 6 || SingleMono<ClientApp>.GetInstance().m_kGameControler.saveLevel.levelType == 7)
            {
                gameObjDrinkRongHe = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/naiyou/foam_dummy_geo", tranAllIceCreamContent
                , new Vector3(0, -3.4f, 0), new Vector3(0, 180, 0), new Vector3(drinkRongHeXandYStart, drinkRongHeXandYStart, drinkRongHeXandYStart));
                Transform[] rongHeChildren = gameObjDrinkRongHe.transform.GetComponentsInChildren<Transform>();
                for (int i = 0; i < rongHeChildren.Length; i++)
                {
                    rongHeChildren[i].gameObject.layer = 8;
                }
                UT_Helper.SetActive(gameObjDrinkRongHe, false);
                // Per-step growth splits the start-to-end range evenly: with a start of 0.2, an
                // end of 1.0 and 8 steps, each step adds 0.1.
                drinkRongHeDeltaStep = (drinkRongHeXandYEnd - drinkRongHeXandYStart) / drinkRongHeAllSteps;
                gameObjDrinkEmitter.transform.DOLocalMoveY(-0.3f, 0.8f);
            }
            // Layer end IDs are on a 0..1024 scale of the lid travel. With gaiZiTravel 2 and endID
            // 511, the marker sits (512/1024)*2 = 1.0 above the lid's local y.
            float gaiZiTravel = currentCoffeeCup.gaiZiEndPosY - currentCoffeeCup.gaiZiStartPosY;
            // Adds one marker per colour layer in saveLevel.drinkCupColorInfoList. An empty
            // GameObject under the lid's parent is placed 2.3 to the side at the layer's height,
            // and its world position feeds ShowDrinkTipsIcon. This method does not remove these
            // anchors.
            for (int i = 0; i < saveLevel.drinkCupColorInfoList.Count; i++)
            {
                DrinkCupColorInfo cupColorInfo = saveLevel.drinkCupColorInfoList[i];
                GameObject markerAnchor = new GameObject();
                markerAnchor.transform.SetParent(currentCoffeeCup.tranGaiZi.parent);
                markerAnchor.transform.localScale = Vector3.one;
                float startHeight = (cupColorInfo.endID + 1) / 1024.0f * gaiZiTravel + currentCoffeeCup.tranGaiZi.localPosition.y;
                markerAnchor.transform.localPosition = new Vector3(2.3f, startHeight, 0);
                ShowDrinkTipsIcon(cupColorInfo.colorID, markerAnchor.transform.position);
            }

            // Uses the same distinct-ID rule as the cups, but duplicate handles are deactivated
            // instead of overlapped. All equal gives one handle; handle 3 repeating 1 or 2 gives
            // two at ±0.85; otherwise there are three at −1.35, 0 and 1.35.
            if (drinkColorHandle01.drinkColorID == drinkColorHandle02.drinkColorID && drinkColorHandle01.drinkColorID == drinkColorHandle03.drinkColorID)
            {
                drinkColorHandle01.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle01.gameObject, true);

                drinkColorHandle02.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle02.gameObject, false);

                drinkColorHandle03.transform.localPosition = new Vector3(1.45f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle03.gameObject, false);
            }
            else if (drinkColorHandle01.drinkColorID != drinkColorHandle02.drinkColorID && (drinkColorHandle01.drinkColorID == drinkColorHandle03.drinkColorID || drinkColorHandle02.drinkColorID == drinkColorHandle03.drinkColorID))
            {
                drinkColorHandle01.transform.localPosition = new Vector3(-0.85f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle01.gameObject, true);

                drinkColorHandle02.transform.localPosition = new Vector3(0.85f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle02.gameObject, true);

                drinkColorHandle03.transform.localPosition = new Vector3(1.45f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle03.gameObject, false);
            }
            else
            {
                drinkColorHandle01.transform.localPosition = new Vector3(-1.35f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle01.gameObject, true);

                drinkColorHandle02.transform.localPosition = new Vector3(0, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle02.gameObject, true);

                drinkColorHandle03.transform.localPosition = new Vector3(1.35f, 0.02f, -4.4f);
                UT_Helper.SetActive(drinkColorHandle03.gameObject, true);
            }
            // Each handle's local y was just set to 0.02, so these tweens move nothing. With the
            // 0.3 s delay they wait 0.8 s before the hint and icon are placed, and they also run
            // for handles deactivated above.
            drinkColorHandle01.transform.DOLocalMoveY(0.02f, 0.5f).SetDelay(0.3f).OnComplete(() =>
            {
                // The hint check ignores activeSelf, so a hidden duplicate holding the first
                // required colour can also call ShowNewTips. Because that call only creates a tip
                // when none exists, the first completion to get there fixes the tip's position,
                // 0.2 above the handle.
                if (IsShowNewTips() && saveLevel.drinkColorList[0] == drinkColorHandle01.drinkColorID)
                {
                    ShowNewTips(true, new Vector3(drinkColorHandle01.transform.position.x, drinkColorHandle01.transform.position.y + 0.2f, drinkColorHandle01.transform.position.z));
                }
                if (drinkColorHandle01.gameObject.activeSelf)
                {
                    // Only the two coffee level types add a drink icon, placed 0.65 below the
                    // active handle; the other listed types and any unlisted value add nothing.
                    switch ((LevelType)saveLevel.levelType)
                    {
                        case LevelType.IceCream:
                            break;
                        case LevelType.Cupcake:
                            break;
                        case LevelType.PointPathCircleCake:
                            break;
                        case LevelType.PointPathCubeCake:
                            break;
                        case LevelType.LinePathCake:
                            break;
                        case LevelType.IceCreamCoffee:
                        case LevelType.CreamCoffee:
                            ShowDrinkIcon(drinkColorHandle01.drinkColorID, new Vector3(drinkColorHandle01.transform.position.x, drinkColorHandle01.transform.position.y - 0.65f, drinkColorHandle01.transform.position.z));
                            break;
                    }
                }
            });

            drinkColorHandle02.transform.DOLocalMoveY(0.02f, 0.5f).SetDelay(0.3f).OnComplete(() =>
            {
                if (IsShowNewTips() && saveLevel.drinkColorList[0] == drinkColorHandle02.drinkColorID)
                {
                    ShowNewTips(true, new Vector3(drinkColorHandle02.transform.position.x, drinkColorHandle02.transform.position.y + 0.2f, drinkColorHandle02.transform.position.z));
                }
                if (drinkColorHandle02.gameObject.activeSelf)
                {
                    switch ((LevelType)saveLevel.levelType)
                    {
                        case LevelType.IceCream:
                            break;
                        case LevelType.Cupcake:
                            break;
                        case LevelType.PointPathCircleCake:
                            break;
                        case LevelType.PointPathCubeCake:
                            break;
                        case LevelType.LinePathCake:
                            break;
                        case LevelType.IceCreamCoffee:
                        case LevelType.CreamCoffee:
                            ShowDrinkIcon(drinkColorHandle02.drinkColorID, new Vector3(drinkColorHandle02.transform.position.x, drinkColorHandle02.transform.position.y - 0.65f, drinkColorHandle02.transform.position.z));
                            break;
                    }
                }
            });

            drinkColorHandle03.transform.DOLocalMoveY(0.02f, 0.5f).SetDelay(0.3f).OnComplete(() =>
            {
                if (IsShowNewTips() && saveLevel.drinkColorList[0] == drinkColorHandle03.drinkColorID)
                {
                    ShowNewTips(true, new Vector3(drinkColorHandle03.transform.position.x, drinkColorHandle03.transform.position.y + 0.2f, drinkColorHandle03.transform.position.z));
                }
                if (drinkColorHandle03.gameObject.activeSelf)
                {
                    switch ((LevelType)saveLevel.levelType)
                    {
                        case LevelType.IceCream:
                            break;
                        case LevelType.Cupcake:
                            break;
                        case LevelType.PointPathCircleCake:
                            break;
                        case LevelType.PointPathCubeCake:
                            break;
                        case LevelType.LinePathCake:
                            break;
                        case LevelType.IceCreamCoffee:
                        case LevelType.CreamCoffee:
                            ShowDrinkIcon(drinkColorHandle03.drinkColorID, new Vector3(drinkColorHandle03.transform.position.x, drinkColorHandle03.transform.position.y - 0.65f, drinkColorHandle03.transform.position.z));
                            break;
                    }
                }
            });
        }
        else
        {
            // Hiding resets each handle's data, drops it 10 units over 0.5 s and deactivates it
            // when the drop ends.
            drinkColorHandle01.ResetHandleData();
            drinkColorHandle01.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(drinkColorHandle01.gameObject, false);
            });
            
            drinkColorHandle02.ResetHandleData();
            drinkColorHandle02.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(drinkColorHandle02.gameObject, false);
            });

            drinkColorHandle03.ResetHandleData();
            drinkColorHandle03.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(drinkColorHandle03.gameObject, false);

                // Only handle 03's completion empties tranIceIconContent, which holds both the
                // drink icons and the layer tip icons. DestroyImmediate keeps childCount falling
                // so the loop ends.
                while (mainPage.tranIceIconContent.childCount > 0)
                {
                    GameObject.DestroyImmediate(mainPage.tranIceIconContent.GetChild(0).gameObject);
                }
            });
        }

        
    }

    /// <summary>
    /// Converts a world point to the screen via SceneCamera, then into tranIceIconContent's local
    /// space with MainCamera as the UI camera. The icon is spawned there at 0.28 scale and shows
    /// the colour template's coffeedrinkicon.
    /// </summary>
    void ShowDrinkIcon(int drinkColorID, Vector3 position)
    {
        Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
        Vector2 localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(mainPage.tranIceIconContent.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
        CommonIcecreamIcon icon = ResourcesManage.LoadPrefab<CommonIcecreamIcon>("Prefab/UI/CommonIcecreamIcon", mainPage.tranIceIconContent, new Vector3(localPoint.x, localPoint.y, 0), Vector3.zero, new Vector3(0.28f, 0.28f, 1.0f));
        icon.SetIcecreamIcon(DrinkColorTemplate.Tem(drinkColorID).coffeedrinkicon);
    }

    /// <summary>
    /// Uses the same projection as ShowDrinkIcon, but spawns a full-size DrinkColorTips that is
    /// given the colour ID itself.
    /// </summary>
    void ShowDrinkTipsIcon(int drinkColorID, Vector3 position)
    {
        Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
        Vector2 localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(mainPage.tranIceIconContent.GetComponent<RectTransform>(), screenPoint, SceneConstant.MainCamera, out localPoint);
        DrinkColorTips icon = ResourcesManage.LoadPrefab<DrinkColorTips>("Prefab/UI/DrinkColorTips", mainPage.tranIceIconContent, new Vector3(localPoint.x, localPoint.y, 0), Vector3.zero, Vector3.one);
        icon.SetColorIcon(drinkColorID);
    }
    #endregion

    #region  奶油机创建水线
    /// <summary>
    /// Throttles water-line creation: nothing happens while isCanCreate is false; otherwise there
    /// is at most one CreateWaterLineHandle call per createWaterLineWaitTime seconds. With a wait
    /// of 0.2 and the last call at 10.0, a call at 10.15 does nothing, while one at 10.25 creates a
    /// line and moves the stamp to 10.25.
    /// </summary>
    public void CreateWaterLine()
    {
        if (!isCanCreate) return;
        // realtimeSinceStartup ignores Time.timeScale, so slowing or pausing through the time
        // scale does not hold back this clock.
        float elapsed = Time.realtimeSinceStartup - lastCreateWaterLineTime;
        if (elapsed >= createWaterLineWaitTime)
        {
            CreateWaterLineHandle();
            lastCreateWaterLineTime = Time.realtimeSinceStartup;
        }
    }
    #endregion
}
