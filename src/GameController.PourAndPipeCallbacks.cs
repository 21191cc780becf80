/*
 * Runs the pour and topping stages of a level on the shared GameController. Press and release
 * callbacks from three drink, ice-cream and tang-li handles set the current selection, hide or
 * restore the new-tips marker, and forward to the cup or to create and check methods chosen by
 * level type. Stage changes chain through DOTween OnComplete callbacks. PourDrinkFull raises the
 * drink emitter, then slides up the ice-cream handles and emitter, and only after that sets
 * isCanCreateCreamInCreamCoffee, which CreateIceCreamCallback requires. Hiding the ice-cream
 * handles ends by clearing the icons and showing the tang-li handles. Water lines live in
 * drinkWaterLineTrans from spawn until their fall-and-shrink animation ends.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : SingleMono<GameController>
{
    /// <summary>
    /// 创建倒入水线
    /// </summary>
    private void CreateWaterLineHandle()
    {
        // Gets a line instance from PrefabController; it is handed back with removePrefab once its
        // animation finishes, so every spawned line is released exactly once.
        Transform tranDrinkWater = PrefabController.GetInstance()
            .GetPrefab("Prefab/Common/CreateWaterLineItem", false);
        tranDrinkWater.SetParent(tranAllIceCreamContent);
        tranDrinkWater.localPosition = new Vector3(0, 2, 0);
        tranDrinkWater.localEulerAngles = Vector3.zero;
        tranDrinkWater.localScale = Vector3.one;
        tranDrinkWater.gameObject.layer = 8;
        // The line stays in drinkWaterLineTrans only while it animates; the inner OnComplete
        // removes it again.
        drinkWaterLineTrans.Add(tranDrinkWater);
        // The colour is taken from waterLineUseColor at spawn time, so SetWaterLineMaterial
        // affects only lines created afterwards.
        tranDrinkWater.GetComponent<RopeRenderer>()
            .Material.SetColor("_Color", waterLineUseColor);
        Vector3 endPos = new Vector3(0, -5, 0);
        Common.PlaySoundEffect("Common:water");
        // Duration is distance over speed, so every line falls at the same rate: from y 2 to y -5
        // is 7 units, and with waterLineMoveSpeed 14 the fall takes 0.5 s.
        float moveTime = (tranDrinkWater.localPosition.y - endPos.y) / waterLineMoveSpeed;
        // Linear easing keeps that speed constant; on arrival the line shrinks to zero over 0.35 s
        // before it is released.
        tranDrinkWater.DOLocalMove(endPos, moveTime).SetEase(Ease.Linear).OnComplete(() =>
        {
            tranDrinkWater.DOScale(0, 0.35f).OnComplete(() =>
            {
                // Removing it from the list before releasing it keeps the list to lines that are
                // still animating.
                drinkWaterLineTrans.Remove(tranDrinkWater);
                PrefabController.GetInstance().removePrefab(tranDrinkWater);
            });
        });
    }

    public void SetCanCreateWaterLine(bool isCanCreate)
    {
        this.isCanCreate = isCanCreate;
    }

    /// <summary>
    /// The index goes straight into useDrinkWaterColor with no range check, so a value outside the
    /// array throws.
    /// </summary>
    public void SetWaterLineMaterial(int useColorIndex)
    {
        waterLineUseColor = useDrinkWaterColor[useColorIndex];
    }

    /// <summary>
    /// With isShow true, the three handles are snapped to local y -10 and slide to 0.02 over 0.5 s.
    /// With false, their data is reset and they slide back down, then deactivate.
    /// </summary>
    private void ShowCreateIceCreamBtn(bool isShow)
    {
        if (isShow)
        {
            // Each handle is snapped down first so every show slides in from the same offset,
            // whatever position the last hide left it at.
            createIceCreamHandle01.transform.localPosition = new Vector3(createIceCreamHandle01.transform.localPosition.x,
                -10,
                createIceCreamHandle01.transform.localPosition.z);
            createIceCreamHandle02.transform.localPosition = new Vector3(createIceCreamHandle02.transform.localPosition.x,
                -10,
                createIceCreamHandle02.transform.localPosition.z);
            createIceCreamHandle03.transform.localPosition = new Vector3(createIceCreamHandle03.transform.localPosition.x,
                -10,
                createIceCreamHandle03.transform.localPosition.z);
            // When all three IDs match, only the middle handle is shown: IDs 5, 5, 5 show handle
            // 02 alone, while 5, 5, 7 show all three.
            if (createIceCreamHandle01.iceCreamID == createIceCreamHandle02.iceCreamID &&
                createIceCreamHandle01.iceCreamID == createIceCreamHandle03.iceCreamID)
            {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);
            }
            else
            {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, true);
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, true);
            }

            // On arrival, the tips marker is placed 0.4 above a handle whose ID equals the first
            // entry of iceCreamColorInfoList, and the colour icon 0.78 below it.
            createIceCreamHandle01.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips())
                {
                    if (saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle01.iceCreamID)
                    {
                        ShowNewTips(true,
                            new Vector3(createIceCreamHandle01.transform.position.x,
                                createIceCreamHandle01.transform.position.y + 0.4f,
                                createIceCreamHandle01.transform.position.z));
                    }
                }

                // The activeSelf check keeps the hidden side handles in the all-equal case from
                // getting an icon.
                if (createIceCreamHandle01.gameObject.activeSelf)
                {
                    ShowIcecreamIcon(createIceCreamHandle01.iceCreamID,
                        new Vector3(createIceCreamHandle01.transform.position.x,
                            createIceCreamHandle01.transform.position.y - 0.78f,
                            createIceCreamHandle01.transform.position.z));
                }
            });
            createIceCreamHandle02.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips())
                {
                    if (saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle02.iceCreamID)
                    {
                        ShowNewTips(true,
                            new Vector3(createIceCreamHandle02.transform.position.x,
                                createIceCreamHandle02.transform.position.y + 0.4f,
                                createIceCreamHandle02.transform.position.z));
                    }
                }

                if (createIceCreamHandle02.gameObject.activeSelf)
                {
                    ShowIcecreamIcon(createIceCreamHandle02.iceCreamID,
                        new Vector3(createIceCreamHandle02.transform.position.x,
                            createIceCreamHandle02.transform.position.y - 0.78f,
                            createIceCreamHandle02.transform.position.z));
                }
            });
            createIceCreamHandle03.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips())
                {
                    if (saveLevel.iceCreamColorInfoList[0].materialColorID == createIceCreamHandle03.iceCreamID)
                    {
                        ShowNewTips(true,
                            new Vector3(createIceCreamHandle03.transform.position.x,
                                createIceCreamHandle03.transform.position.y + 0.4f,
                                createIceCreamHandle03.transform.position.z));
                    }
                }

                if (createIceCreamHandle03.gameObject.activeSelf)
                {
                    ShowIcecreamIcon(createIceCreamHandle03.iceCreamID,
                        new Vector3(createIceCreamHandle03.transform.position.x,
                            createIceCreamHandle03.transform.position.y - 0.78f,
                            createIceCreamHandle03.transform.position.z));
                }
            });
        }
        else
        {
            // Handle data is reset at once, before the slide-out starts, not when it ends.
            createIceCreamHandle01.ResetHandleData();
            createIceCreamHandle01.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
            });
            createIceCreamHandle02.ResetHandleData();
            createIceCreamHandle02.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(createIceCreamHandle02.gameObject, false);
            });
            createIceCreamHandle03.ResetHandleData();
            // Only the third handle's completion runs the stage change, so icons are cleared and
            // tang-li shown once, not three times; all three tweens last the same 0.5 s.
            createIceCreamHandle03.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);
                // DestroyImmediate detaches the child at once, so childCount drops on each pass; a
                // deferred Destroy would leave the count unchanged and the loop would never end.
                while (mainPage.tranIceIconContent.childCount > 0)
                {
                    DestroyImmediate(mainPage.tranIceIconContent.GetChild(0).gameObject);
                }

                ShowTangLiBtn(true);
            });

            // The emitter goes back to emitterStartPosY alongside the handles, over the same 0.5
            // s.
            tranIcecreamEmitterContent.DOLocalMoveY(emitterStartPosY, 0.5f);

            ShowNewTips(false, Vector3.zero);
        }
    }

    /// <summary>
    /// Maps a world point to the icon container's local space: first to screen through SceneCamera,
    /// then into the RectTransform through MainCamera. The icon then sits under the 3D handle,
    /// scaled to 0.28.
    /// </summary>
    private void ShowIcecreamIcon(int iceColorID, Vector3 position)
    {
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(SceneConstant.SceneCamera, position);
        Vector2 localPos = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(mainPage.tranIceIconContent.GetComponent<RectTransform>()
            , screenPos
            , SceneConstant.MainCamera
            , out localPos);
        CommonIcecreamIcon commonIcecreamIcon = ResourcesManage
            .LoadPrefab<CommonIcecreamIcon>("Prefab/UI/CommonIcecreamIcon",
                mainPage.tranIceIconContent,
                new Vector3(localPos.x, localPos.y, 0),
                Vector3.zero,
                new Vector3(0.28f, 0.28f, 1));
        // The icon sprite is the picture of the ColorTemplate entry for the given colour ID.
        commonIcecreamIcon.SetIcecreamIcon(ColorTemplate.Tem(iceColorID).picture);
    }

    /// <summary>
    /// Works like ShowCreateIceCreamBtn for the tang-li handles. Showing also sets small level 4;
    /// hiding neither resets handle data nor touches icons.
    /// </summary>
    private void ShowTangLiBtn(bool isShow)
    {
        if (isShow)
        {
            mainPage.SetCurrentSmallLevel(4);
            tangLiHandle01.transform.localPosition = new Vector3(tangLiHandle01.transform.localPosition.x,
                -10,
                tangLiHandle01.transform.localPosition.z);
            tangLiHandle02.transform.localPosition = new Vector3(tangLiHandle02.transform.localPosition.x,
                -10,
                tangLiHandle02.transform.localPosition.z);
            tangLiHandle03.transform.localPosition = new Vector3(tangLiHandle03.transform.localPosition.x,
                -10,
                tangLiHandle03.transform.localPosition.z);
            if (tangLiHandle01.tangLiID == tangLiHandle02.tangLiID &&
                tangLiHandle01.tangLiID == tangLiHandle03.tangLiID)
            {
                UT_Helper.SetActive(tangLiHandle01.gameObject, false);
                UT_Helper.SetActive(tangLiHandle02.gameObject, true);
                UT_Helper.SetActive(tangLiHandle03.gameObject, false);
            }
            else
            {
                UT_Helper.SetActive(tangLiHandle01.gameObject, true);
                UT_Helper.SetActive(tangLiHandle02.gameObject, true);
                UT_Helper.SetActive(tangLiHandle03.gameObject, true);
            }

            // Each arriving handle may place the tips marker 0.45 above itself; tangLiList must be
            // non-empty whenever IsShowNewTips is true, or the [0] lookup throws.
            tangLiHandle01.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle01.tangLiID)
                {
                    ShowNewTips(true,
                        new Vector3(tangLiHandle01.transform.position.x,
                            tangLiHandle01.transform.position.y + 0.45f,
                            tangLiHandle01.transform.position.z));
                }
            });
            tangLiHandle02.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle02.tangLiID)
                {
                    ShowNewTips(true,
                        new Vector3(tangLiHandle02.transform.position.x,
                            tangLiHandle02.transform.position.y + 0.45f,
                            tangLiHandle02.transform.position.z));
                }
            });
            tangLiHandle03.transform.DOLocalMoveY(0.02f, 0.5f).OnComplete(() =>
            {
                if (IsShowNewTips() && saveLevel.tangLiList[0] == tangLiHandle03.tangLiID)
                {
                    ShowNewTips(true,
                        new Vector3(tangLiHandle03.transform.position.x,
                            tangLiHandle03.transform.position.y + 0.45f,
                            tangLiHandle03.transform.position.z));
                }
            });
        }
        else
        {
            tangLiHandle01.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(tangLiHandle01.gameObject, false);
            });
            tangLiHandle02.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(tangLiHandle02.gameObject, false);
            });
            tangLiHandle03.transform.DOLocalMoveY(-10, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(tangLiHandle03.gameObject, false);
            });
            ShowNewTips(false, Vector3.zero);
        }
    }

    /// <summary>
    /// Index 0 to 2 picks the drink handle; any other index leaves currentSelectDrinkColorID
    /// unchanged but is still forwarded to the cup.
    /// </summary>
    private void PourDrinksPressCallback(int index)
    {
        switch (index)
        {
            case 0:
                currentSelectDrinkColorID = drinkColorHandle01.drinkColorID;
                break;
            case 1:
                currentSelectDrinkColorID = drinkColorHandle02.drinkColorID;
                break;
            case 2:
                currentSelectDrinkColorID = drinkColorHandle03.drinkColorID;
                break;
        }

        // The tips marker is hidden only when the pressed colour matches the first expected cup
        // colour; release restores it whatever was pressed.
        if (newTipsGo != null)
        {
            if (saveLevel.drinkCupColorInfoList[0].colorID == currentSelectDrinkColorID)
            {
                UT_Helper.SetActive(newTipsGo, false);
            }
        }

        // The drink is made visible before DrinkBtnPress is told which button, with the same
        // index, was pressed.
        currentCoffeeCup.ShowOrHideDrink(true);
        currentCoffeeCup.DrinkBtnPress(index);
    }

    private void PourDrinksUpCallback(int index)
    {
        if (newTipsGo != null)
        {
            UT_Helper.SetActive(newTipsGo, true);
        }

        currentCoffeeCup.DrinkBtnUp();
    }

    /// <summary>
    /// Sets small level 3 and hides the drink buttons and tips. After a 0.5 s delay it raises the
    /// drink emitter to y 4 over 0.8 s, then brings in the ice-cream stage. Presses in the 0.5 +
    /// 0.8 + 0.3 = 1.6 s before the flag is set are ignored.
    /// </summary>
    public void PourDrinkFull()
    {
        mainPage.SetCurrentSmallLevel(3);
        ShowDrinkBtnGo(false);
        ShowNewTips(false, Vector3.zero);
        gameObjDrinkEmitter.transform.DOLocalMoveY(4, 0.8f).SetDelay(0.5f).OnComplete(() =>
        {
            ShowCreateIceCreamBtn(true);
            UT_Helper.SetActive(tranIcecreamEmitterContent.gameObject, true);
            tranIcecreamEmitterContent.DOLocalMoveY(emitterWorkPosY, 0.3f).OnComplete(() =>
            {
                // Set only after the emitter reaches emitterWorkPosY, so creation cannot start
                // while it is still moving.
                this.isCanCreateCreamInCreamCoffee = true;
            });
        });
    }

    private void CreateIceCreamCallback(int index)
    {
        // This guard drops presses until PourDrinkFull's tween chain has finished.
        if (!isCanCreateCreamInCreamCoffee)
        {
            return;
        }

        switch (index)
        {
            case 0:
                currentSelectIceCreamID = createIceCreamHandle01.iceCreamID;
                break;
            case 1:
                currentSelectIceCreamID = createIceCreamHandle02.iceCreamID;
                break;
            case 2:
                currentSelectIceCreamID = createIceCreamHandle03.iceCreamID;
                break;
        }

        // Same tips rule as the drink press, checked against the first ice-cream colour instead.
        if (newTipsGo != null)
        {
            if (saveLevel.iceCreamColorInfoList[0].materialColorID == currentSelectIceCreamID)
            {
                UT_Helper.SetActive(newTipsGo, false);
            }
        }

        // Dispatches by level type: both point-path cake types share CreatePointPathCake, and
        // LinePathCake does nothing on press.
        switch ((LevelType) saveLevel.levelType)
        {
            case LevelType.IceCream:
                LongPressCreateIcecream(index);
                break;
            case LevelType.Cupcake:
                LongPressCreateCupCake(index);
                break;
            case LevelType.PointPathCircleCake:
                CreatePointPathCake(index);
                break;
            case LevelType.PointPathCubeCake:
                CreatePointPathCake(index);
                break;
            case LevelType.LinePathCake:

                break;
            case LevelType.IceCreamCoffee:
                LongPressCreateIceCreamCoffee(index);
                break;
            case LevelType.CreamCoffee:
                LongPressCreateCreamCoffee(index);
                break;
        }
    }

    private void CreateIceCreamUpCallback(int index)
    {
        // Release clears isSameIcecream and, if a render container exists, makes its rope static
        // before the length or finish check runs.
        isSameIcecream = false;
        if (tranRenderContent != null)
        {
            tranRenderContent.GetComponent<RopeRendererZhiBei>().SetGameObjectStatic();
        }

        if (newTipsGo != null)
        {
            UT_Helper.SetActive(newTipsGo, true);
        }

        // Release checks mirror the press dispatch; IceCreamCoffee and CreamCoffee both use
        // CheckIcecreamCoffeeLength, and LinePathCake does nothing.
        switch ((LevelType) saveLevel.levelType)
        {
            case LevelType.IceCream:
                CheckIcecreamLength();
                break;
            case LevelType.Cupcake:
                CheckCupCakeLength();
                break;
            case LevelType.PointPathCircleCake:
                CheckPointPathCakeFinish();
                break;
            case LevelType.PointPathCubeCake:
                CheckPointPathCakeFinish();
                break;
            case LevelType.LinePathCake:

                break;
            case LevelType.IceCreamCoffee:
                CheckIcecreamCoffeeLength();
                break;
            case LevelType.CreamCoffee:
                CheckIcecreamCoffeeLength();
                break;
        }
    }

    private void SelectTangLiCallback(int index)
    {
        // A non-zero currentSelectTangLiID means a choice is already made, so later taps return
        // before any sound, vibration or hiding.
        if (currentSelectTangLiID != 0)
        {
            return;
        }

        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(VibrateType.Soft);

        // The handles are hidden and small level 5 is set before the chosen ID is read; hiding
        // here does not reset handle data, so the IDs are still intact.
        ShowTangLiBtn(false);
        mainPage.SetCurrentSmallLevel(5);

        switch (index)
        {
            case 0:
                currentSelectTangLiID = tangLiHandle01.tangLiID;
                break;
            case 1:
                currentSelectTangLiID = tangLiHandle02.tangLiID;
                break;
            case 2:
                currentSelectTangLiID = tangLiHandle03.tangLiID;
                break;
        }

        // The arrow tip is handed back to PrefabController and the field cleared, so later null
        // checks treat it as gone.
        if (newTipsJianTouGo != null)
        {
            PrefabController.GetInstance().removePrefab(newTipsJianTouGo.transform);
            newTipsJianTouGo = null;
        }


        // CreateTangLiPieces starts only after currentSelectTangLiID has been stored.
        StartCoroutine(CreateTangLiPieces());
    }
}
