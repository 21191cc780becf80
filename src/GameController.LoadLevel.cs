/*
 * Loads one level as a coroutine. It first resolves the level template from the current handle
 * type and reads the saved level data. It then positions the emitters and preview transforms for
 * the level type, fills random cup, cream and sugar IDs (kept in randomCupID, randomCreamColorID
 * and randomSugarID so a restart reuses them), and builds three shuffled handles for each
 * ingredient. Next it builds the preview model over several frames, with AddIceCreamShowColorCount
 * tallying points per colour. Finally it enters the level through the guide, shop or main-page
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class GameController : SingleMono<GameController>
{
    /// <summary>
    /// Counts a cream segment's points under its colour; segments of one colour add up.
    /// </summary>
    void AddIceCreamShowColorCount(int colorID, int count)
    {
        int shownCount;
        // TryGetValue leaves shownCount at 0 for a colour not seen yet, so the first segment
        // stores its own count and later ones add to it; for example, segments of 4 and 6 points
        // for colour 3 leave 10 under key 3.
        iceCreamShowColorInfo.TryGetValue(colorID, out shownCount);
        iceCreamShowColorInfo[colorID] = shownCount + count;
    }

    /// <summary>
    /// 加载关卡
    /// </summary>
    IEnumerator LoadLevel(bool isMainPageEnter, bool isShopEnter,bool isGuideLevel=false)
    {
        // IceCream and an empty name only remain if currentLevelHandleType matches none of the
        // cases below, since every case overwrites both from its own template.
        LevelType levelDataType = LevelType.IceCream;
        string levelDataName = string.Empty;
        // Both strings are reset at the start of every load so values from the previous level
        // cannot reach LevelStart; the cup, cream and sugar string is rebuilt further down.
        currentLevelNeedGetCondition = string.Empty;
        currentLevelUseCupCreamSugarID = string.Empty;
        // Each handle type reads its own template table; all but VIP look up currentLevelID, VIP
        // uses currentVipLevelID. The leveltype string is converted to an int and cast to
        // LevelType, and leveldata is the file name appended to a per-type folder below.
        switch (currentLevelHandleType)
        {
            case LevelHandleType.NormalLevel:
                LevelTemplate currentLevelTemplate = LevelTemplate.Tem(currentLevelID);
                levelDataType = (LevelType)Convert.ToInt32(currentLevelTemplate.leveltype);
                levelDataName = currentLevelTemplate.leveldata;
                // isespeciallevel chooses which mystical box is visible: "0" hides both, "1" shows
                // only the normal box, "2" only the high box; any other value leaves both as they
                // were.
                switch (currentLevelTemplate.isespeciallevel)
                {
                    case "0":
                        UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
                        UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
                        break;
                    case "1":
                        UT_Helper.SetActive(gameObjMysticalLevelBox_normal, true);
                        UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
                        break;
                    case "2":
                        UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
                        UT_Helper.SetActive(gameObjMysticalLevelBox_hight, true);
                        break;
                }
                break;
            // Taste panel levels read the same LevelTemplate table as normal levels but leave the
            // mystical boxes untouched.
            case LevelHandleType.TastePanelLevel:
                LevelTemplate currentTasteLevelTemplate = LevelTemplate.Tem(currentLevelID);
                levelDataType = (LevelType)Convert.ToInt32(currentTasteLevelTemplate.leveltype);
                levelDataName = currentTasteLevelTemplate.leveldata;
                break;
            case LevelHandleType.EspecialLevel:
                EspecialLevel currentEspecialLevelTemplate = EspecialLevel.Tem(currentLevelID);
                levelDataType = (LevelType)Convert.ToInt32(currentEspecialLevelTemplate.leveltype);
                levelDataName = currentEspecialLevelTemplate.leveldata;
                break;
            case LevelHandleType.MysticLevel:
                MysticLevel currentMysticLevelTemplate = MysticLevel.Tem(currentLevelID);
                levelDataType = (LevelType)Convert.ToInt32(currentMysticLevelTemplate.leveltype);
                levelDataName = currentMysticLevelTemplate.leveldata;
                break;
            case LevelHandleType.VIPLevel:
                VipLevel currentVipLevelTemplate = VipLevel.Tem(currentVipLevelID);
                levelDataType = (LevelType)Convert.ToInt32(currentVipLevelTemplate.leveltype);
                levelDataName = currentVipLevelTemplate.leveldata;
                // VIP levels hide both boxes and the whole preview content here, before any
                // preview piece is built.
                UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
                UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
                UT_Helper.SetActive(tranLevelShowContent.gameObject, false);
                break;
        }
        string levelDataPathStr = string.Empty;
        // Chooses the folder prefix by level type; both point-path cake types share
        // POINTPATH_LEVEL_PART_PATH and both coffee types share CREAMCOFFEE_LEVEL_PART_PATH.
        switch (levelDataType)
        {
            case LevelType.IceCream:
                levelDataPathStr = ICECREAM_LEVEL_PART_PATH + levelDataName;
                break;
            case LevelType.Cupcake:
                levelDataPathStr = CUPCAKE_LEVEL_PART_PATH + levelDataName;
                break;
            case LevelType.PointPathCircleCake:
                levelDataPathStr = POINTPATH_LEVEL_PART_PATH + levelDataName;
                break;
            case LevelType.PointPathCubeCake:
                levelDataPathStr = POINTPATH_LEVEL_PART_PATH + levelDataName;
                break;
            case LevelType.LinePathCake:
                break;
            case LevelType.IceCreamCoffee:
                levelDataPathStr = CREAMCOFFEE_LEVEL_PART_PATH + levelDataName;
                break;
            case LevelType.CreamCoffee:
                levelDataPathStr = CREAMCOFFEE_LEVEL_PART_PATH + levelDataName;
                break;
        }
        // LinePathCake sets no path, so an empty path is requested. If GetData returns null, the
        // coroutine stops before anything is built.
        saveLevel = UT_Helper.GetData(levelDataPathStr);
        if (saveLevel == null)
        {
            // Ending here leaves the two strings cleared above and any box visibility already set,
            // but builds no handles, points or preview.
            Debug.Log("关卡数据加载失败");
            yield break;
        }
        // Running tweens are killed first, so an unfinished move from an earlier level cannot
        // overwrite the positions set below.
        gameObjDrinkEmitter.transform.DOKill();
        //创建引擎移动的初始位置（首个挖卡尔点）
        Vector3 emitterFirstPos = Vector3.zero;
        //超出点位的关卡添加 XML 数据填写 入子模型需要的基础路径
        string insertBasePath = string.Empty;
        // Sets up emitter heights, the first emitter position, which emitters are active, the
        // preview transforms and insertBasePath for each type. The start height is 20 in every
        // configured type, while the work height is 13 for ice cream, 4 for cupcakes and
        // point-path cakes, 10.1 for ice cream coffee and 3.15 for cream coffee.
        switch ((LevelType)saveLevel.levelType)
        {
            case LevelType.IceCream:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 13f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allPointList[SingleMono<GameController>.GetInstance().currentCreateIndex].position);
                // The tilt is kept in allIceCreamContentRotationX and applied to
                // tranAllIceCreamContent once after the switch, as well as to tranLevelShowContent
                // here.
                allIceCreamContentRotationX = 0f;
                UT_Helper.SetActive(gameObjIcecreamEmitter, true);
                UT_Helper.SetActive(gameObjCreamEmitter, false);
                tranAllIceCreamContent.localPosition = new Vector3(0, 5, 0);
                tranLevelShowContent.localScale = new Vector3(0.42f, 0.42f, 0.42f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, 0f, 0f));
                // insertBasePath is only used later when the slot-0 sugar was authored rather than
                // random, as the folder for the saved inserted pieces.
                insertBasePath = "Ting/Prefabs/wujian/";
                break;
            case LevelType.Cupcake:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 4f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allPointList[SingleMono<GameController>.GetInstance().currentCreateIndex].position);
                allIceCreamContentRotationX = 0;
                UT_Helper.SetActive(gameObjIcecreamEmitter, false);
                UT_Helper.SetActive(gameObjCreamEmitter, true);
                tranAllIceCreamContent.localPosition = new Vector3(0, 3.6f, 0);
                tranLevelShowContent.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, -13f, 0));
                insertBasePath = "Zb_Ting/Prefabs/";
                break;
            case LevelType.PointPathCircleCake:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 4f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allKeyPointList[SingleMono<GameController>.GetInstance().currentCreateIndex]);
                // Point-path cakes read the first emitter position from allKeyPointList instead of
                // allPointList, and both tilt the content by -6 degrees on X.
                allIceCreamContentRotationX = -6;
                UT_Helper.SetActive(gameObjIcecreamEmitter, false);
                UT_Helper.SetActive(gameObjCreamEmitter, true);
                tranAllIceCreamContent.localPosition = new Vector3(0, 3.6f, 0);
                tranLevelShowContent.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, 0f, 0f));
                insertBasePath = "Zb_Ting/Prefabs/";
                break;
            case LevelType.PointPathCubeCake:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 4f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allKeyPointList[SingleMono<GameController>.GetInstance().currentCreateIndex]);
                allIceCreamContentRotationX = -6f;
                UT_Helper.SetActive(gameObjIcecreamEmitter, false);
                UT_Helper.SetActive(gameObjCreamEmitter, true);
                tranAllIceCreamContent.localPosition = new Vector3(0, 3.6f, 0);
                tranLevelShowContent.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, 0f, 0f));
                insertBasePath = "Zb_Ting/Prefabs/";
                break;
            // Only the tilt is set for this type; emitter heights, active emitters and preview
            // transforms keep whatever values they already had, emitterFirstPos stays at zero and
            // insertBasePath stays empty.
            case LevelType.LinePathCake:
                allIceCreamContentRotationX = -6f;
                break;
            case LevelType.IceCreamCoffee:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 10.1f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allPointList[SingleMono<GameController>.GetInstance().currentCreateIndex].position);
                allIceCreamContentRotationX = 0f;
                // Coffee types hide the ice cream emitter container and show the drink emitter;
                // the two coffee types differ in which of the ice cream or cream emitters stays
                // active.
                UT_Helper.SetActive(tranIcecreamEmitterContent.gameObject, false);
                UT_Helper.SetActive(gameObjDrinkEmitter, true);
                UT_Helper.SetActive(gameObjIcecreamEmitter, true);
                UT_Helper.SetActive(gameObjCreamEmitter, false);
                tranAllIceCreamContent.localPosition = new Vector3(0, 3.3f, 0);
                tranLevelShowContent.localScale = new Vector3(0.35f, 0.35f, 0.35f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, -12, 0));
                insertBasePath = "Ting/Prefabs/wujian/";
                break;
            case LevelType.CreamCoffee:
                //冰淇淋引擎初始高度
                emitterStartPosY = 20f;
                //冰淇淋引擎移动高度
                emitterWorkPosY = 3.15f;
                //从关卡预览的第一个点开始生成
                emitterFirstPos = UT_Helper.ParseStringToVector3(saveLevel.allPointList[SingleMono<GameController>.GetInstance().currentCreateIndex].position);
                allIceCreamContentRotationX = 0f;
                UT_Helper.SetActive(tranIcecreamEmitterContent.gameObject, false);
                UT_Helper.SetActive(gameObjDrinkEmitter, true);
                UT_Helper.SetActive(gameObjIcecreamEmitter, false);
                UT_Helper.SetActive(gameObjCreamEmitter, true);
                tranAllIceCreamContent.localPosition = new Vector3(0, 2.8f, -0.5f);
                tranLevelShowContent.localScale = new Vector3(0.35f, 0.35f, 0.35f);
                tranLevelShowContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, -12, 0));
                insertBasePath = "Ting/Prefabs/wujian/";
                break;
        }
        // tranAllIceCreamContent only gets the X tilt, while tranLevelShowContent above also
        // carries the Y turn of some types, -13 for cupcakes and -12 for both coffees.
        tranAllIceCreamContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, 0f, 0f));
        //加载引导点
        currentLevelAllPointInfo.Clear();
        for (int i = 0; i < saveLevel.allPointList.Count; i++)
        {
            // Each saved position and rotation string is parsed once here, so the preview loops
            // below read ready vectors from currentLevelAllPointInfo.
            PointInfoInGame currentPointData = new PointInfoInGame();
            currentPointData.targetPos=UT_Helper.ParseStringToVector3(saveLevel.allPointList[i].position);
            currentPointData.rotate = UT_Helper.ParseStringToVector3(saveLevel.allPointList[i].rotation);
            currentPointData.materialColorID = saveLevel.allPointList[i].materialColorID;
            currentLevelAllPointInfo.Add(currentPointData);
        }
        // isGameStart is set before the preview models are built, while the coroutine is still
        // yielding across frames.
        isGameStart = true;
        //灯光及场景子模型加载
        if (SceneConstant.SceneLight != null)
        {
            // The old light is destroyed immediately, so two scene lights are never alive in the
            // same frame.
            DestroyImmediate(SceneConstant.SceneLight);
        }
        // sceneLightName names a prefab under Cf_Ting/Cf_Light; the instance is parented to
        // SceneRoot with worldPositionStays false, so it keeps the prefab's local transform.
        GameObject lightGo = ResourcesManage.Load<GameObject>("Cf_Ting/Cf_Light/" + saveLevel.sceneLightName);
        SceneConstant.SceneLight = Instantiate(lightGo);
        SceneConstant.SceneLight.transform.SetParent(SceneConstant.SceneRoot.transform, false);
        //蛋桶加载
        if (!isRestartLevel)
        {
            // A zero in danTongList marks a slot to fill at random, and nonzero IDs are kept as
            // authored; randomCupID ends up holding the whole list in order after the picks.
            randomCupID.Clear();
            // Random cups are drawn only from the unlocked cup IDs returned here.
            List<int> unlockCupIDs = GameData.GetUnlockDrinkCup();
            for (int i = 0; i < saveLevel.danTongList.Count; i++)
            {
                if (saveLevel.danTongList[i] == 0)
                {
                    while (true)
                    {
                        // A pick is kept only if useinleveltype is 1, isinrandom is not 2, and the
                        // ID is not already in the list. The loop retries until an unlocked cup
                        // meets all three.
                        int randomID = unlockCupIDs[UnityEngine.Random.Range(0, unlockCupIDs.Count)];
                        if (TubeTemplate.Tem(randomID).isinrandom == 2)
                        {
                            continue;
                        }// 美术使用标记 0不可以使用 1只能在冰淇淋关卡使用 2只能在创意咖啡关卡使用 3冰淇淋关卡和创意咖啡关卡都可以使用
                        if (TubeTemplate.Tem(randomID).useinleveltype != 1)
                        {
                            continue;
                        }
                        else
                        {
                            // Each pick is written back into danTongList at once, so a later zero
                            // slot also rejects cups picked for earlier slots as well as the
                            // authored ones.
                            if (!saveLevel.danTongList.Contains(randomID))
                            {
                                saveLevel.danTongList[i] = randomID;
                                break;
                            }
                        }
                    }
                }
                randomCupID.Add(saveLevel.danTongList[i]);
            }
        }
        // Copy the chosen cups back into the first three level slots. On a restart the random
        // branch above is skipped, so the previous picks in randomCupID are reused and the cups
        // stay the same. This needs at least three entries in both danTongList and randomCupID.
        for (int i = 0; i < 3; i++)
        {
            saveLevel.danTongList[i] = randomCupID[i];
        }
        //混淆3个手柄蛋桶与液体的加载顺序
        List<int> randomHandleIndexes = new List<int> { 0, 1, 2 };
        // Only one swap is made: slot 0 trades places with a random slot from 0 to 2, and the
        // other two slots keep their order. The level's own cup is saveLevel.danTongList[0], so
        // wherever index 0 ends up marks the correct handle.
        int handleRandom = UnityEngine.Random.Range(0, 3);
        // Example: handleRandom 2 turns {0,1,2} into {2,1,0}, so handle 1 shows slot 2 and handle
        // 3 shows slot 0, which makes rightCupIndex 2; handleRandom 0 swaps slot 0 with itself and
        // keeps the order.
        int handleTemp = randomHandleIndexes[0];
        randomHandleIndexes[0] = randomHandleIndexes[handleRandom];
        randomHandleIndexes[handleRandom] = handleTemp;
        //加载第一个蛋筒
        danTongHandle01.SetCupInfo(saveLevel.danTongList[randomHandleIndexes[0]], 0);
        //设置正确蛋筒的ID
        if (randomHandleIndexes[0] == 0)
        {
            // Slot 0 of danTongList is the cup the level actually uses, so whichever handle shows
            // it becomes the right answer.
            rightCupIndex = 0;
        }
        // Each cup handle is moved to local y 3, keeping its x and z, and then hidden until a
        // later step shows it.
        danTongHandle01.transform.localPosition = new Vector3(danTongHandle01.transform.localPosition.x, 3, danTongHandle01.transform.localPosition.z);
        UT_Helper.SetActive(danTongHandle01.gameObject, false);
        //加载第二个蛋筒
        danTongHandle02.SetCupInfo(saveLevel.danTongList[randomHandleIndexes[1]], 1);
        //设置正确蛋筒的ID
        if (randomHandleIndexes[1] == 0)
        {
            // Exactly one of the three checks matches, because the permutation always holds index
            // 0 once, so rightCupIndex is set on every load.
            rightCupIndex = 1;
        }
        danTongHandle02.transform.localPosition = new Vector3(danTongHandle02.transform.localPosition.x, 3, danTongHandle02.transform.localPosition.z);
        UT_Helper.SetActive(danTongHandle02.gameObject, false);
        //加载第三个蛋筒
        danTongHandle03.SetCupInfo(saveLevel.danTongList[randomHandleIndexes[2]], 2);
        //设置正确蛋筒的ID
        if (randomHandleIndexes[2] == 0)
        {
            rightCupIndex = 2;
        }
        danTongHandle03.transform.localPosition = new Vector3(danTongHandle03.transform.localPosition.x, 3, danTongHandle03.transform.localPosition.z);
        UT_Helper.SetActive(danTongHandle03.gameObject, false);
        //液体加载
        useDrinkColor = new Color[3];
        useDrinkWaterColor = new Color[3];

        randomHandleIndexes = new List<int> { 0, 1, 2 };
        // This is a new single swap for the drink handles, separate from the cup order. The drink
        // index that the cup handles used does not carry over.
        handleRandom = UnityEngine.Random.Range(0, 3);
        handleTemp = randomHandleIndexes[0];
        randomHandleIndexes[0] = randomHandleIndexes[handleRandom];
        randomHandleIndexes[handleRandom] = handleTemp;
        // The drink model gets the drink ID from the permuted slot and the handle position, the
        // same position later used as the index into both colour arrays.
        drinkColorHandle01.CreateDrinkColorModel(saveLevel.drinkColorList[randomHandleIndexes[0]], 0);
        // useDrinkColor[n] follows the handle order, not the drinkColorList order. The colour at
        // index n belongs to drinkColorHandle0(n+1).
        string[] colorStrs01 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[0]]).drinkcolor.Split('|');
        // The template stores the colour as "r|g|b" on a 0–255 scale, and each channel is divided
        // by 255 to get Unity's 0–1 range. For example, "255|128|0" becomes (1, 0.502, 0, 1).
        // Alpha is always 1, and any fourth field in the string is ignored.
        useDrinkColor[0] = new Color(Convert.ToSingle(colorStrs01[0]) / 255, Convert.ToSingle(colorStrs01[1]) / 255, Convert.ToSingle(colorStrs01[2]) / 255, 1);
        // The water colour is parsed the same way from the same drink template, so useDrinkColor
        // and useDrinkWaterColor stay paired per handle.
        colorStrs01 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[0]]).drinkwatercolor.Split('|');
        useDrinkWaterColor[0] = new Color(Convert.ToSingle(colorStrs01[0]) / 255, Convert.ToSingle(colorStrs01[1]) / 255, Convert.ToSingle(colorStrs01[2]) / 255, 1);
        // Drink handles are moved to local y -1, keeping x and z, and hidden like the cup handles.
        drinkColorHandle01.transform.localPosition = new Vector3(drinkColorHandle01.transform.localPosition.x, -1, drinkColorHandle01.transform.localPosition.z);
        UT_Helper.SetActive(drinkColorHandle01.gameObject, false);

        // Handles two and three repeat the same model, colour and water colour steps for
        // permutation positions 1 and 2.
        drinkColorHandle02.CreateDrinkColorModel(saveLevel.drinkColorList[randomHandleIndexes[1]], 1);
        string[] colorStrs02 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[1]]).drinkcolor.Split('|');
        useDrinkColor[1] = new Color(Convert.ToSingle(colorStrs02[0]) / 255, Convert.ToSingle(colorStrs02[1]) / 255, Convert.ToSingle(colorStrs02[2]) / 255, 1);
        colorStrs02 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[1]]).drinkwatercolor.Split('|');
        useDrinkWaterColor[1] = new Color(Convert.ToSingle(colorStrs02[0]) / 255, Convert.ToSingle(colorStrs02[1]) / 255, Convert.ToSingle(colorStrs02[2]) / 255, 1);
        drinkColorHandle02.transform.localPosition = new Vector3(drinkColorHandle02.transform.localPosition.x, -1, drinkColorHandle02.transform.localPosition.z);
        UT_Helper.SetActive(drinkColorHandle02.gameObject, false);

        drinkColorHandle03.CreateDrinkColorModel(saveLevel.drinkColorList[randomHandleIndexes[2]], 2);
        string[] colorStrs03 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[2]]).drinkcolor.Split('|');
        useDrinkColor[2] = new Color(Convert.ToSingle(colorStrs03[0]) / 255, Convert.ToSingle(colorStrs03[1]) / 255, Convert.ToSingle(colorStrs03[2]) / 255, 1);
        colorStrs03 = DrinkColorTemplate.Tem(saveLevel.drinkColorList[randomHandleIndexes[2]]).drinkwatercolor.Split('|');
        useDrinkWaterColor[2] = new Color(Convert.ToSingle(colorStrs03[0]) / 255, Convert.ToSingle(colorStrs03[1]) / 255, Convert.ToSingle(colorStrs03[2]) / 255, 1);
        drinkColorHandle03.transform.localPosition = new Vector3(drinkColorHandle03.transform.localPosition.x, -1, drinkColorHandle03.transform.localPosition.z);
        UT_Helper.SetActive(drinkColorHandle03.gameObject, false);
        //奶油随机
        if (!isRestartLevel)
        {
            // On a restart both collections keep their earlier contents, so creamColorRandomState
            // from the last fresh load still decides which segments are recoloured below.
            randomCreamColorID.Clear();
            creamColorRandomState.Clear();
            List<int> unlockColorIDs = GameData.GetUnlockCreamColor();
            // Zero entries in icecreamList are filled with random unlocked cream colours under the
            // same isinrandom, useinleveltype and no-duplicate rules as the cups, checked in
            // ColorTemplate.
            for (int i = 0; i < saveLevel.icecreamList.Count; i++)
            {
                if (saveLevel.icecreamList[i] == 0)
                {
                    while (true)
                    {
                        int randomID = unlockColorIDs[UnityEngine.Random.Range(0, unlockColorIDs.Count)];
                        if (ColorTemplate.Tem(randomID).isinrandom == 2)
                        {
                            continue;
                        }// 美术使用标记 0不可以使用 1只能在冰淇淋关卡使用 2只能在创意咖啡关卡使用 3冰淇淋关卡和创意咖啡关卡都可以使用
                        if (ColorTemplate.Tem(randomID).useinleveltype != 1)
                        {
                            continue;
                        }
                        else
                        {
                            if (!saveLevel.icecreamList.Contains(randomID))
                            {
                                saveLevel.icecreamList[i] = randomID;
                                // Dictionary.Add throws on a duplicate key. Random picks are kept
                                // out of icecreamList by the Contains check, but two fixed nonzero
                                // IDs that repeat would throw here.
                                creamColorRandomState.Add(saveLevel.icecreamList[i], true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Authored colours are marked false, so the recolouring pass below leaves
                    // segments with this ID alone.
                    creamColorRandomState.Add(saveLevel.icecreamList[i], false);
                }
                randomCreamColorID.Add(saveLevel.icecreamList[i]);
            }
        }
        // This writes the saved picks back into the first three cream slots; on a fresh load the
        // values are the same ones just written, and on a restart it restores the earlier picks.
        for (int i = 0; i < 3; i++)
        {
            saveLevel.icecreamList[i] = randomCreamColorID[i];
        }
        // A segment is recoloured when its colour ID is unknown or was picked at random. Only IDs
        // that the level data fixed (state false) keep their authored colour. Each recoloured
        // segment draws on its own from randomCreamColorID, so two segments can end up the same
        // colour.
        for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
        {
            // Example: with authored colour 5 marked false and random colour 9 marked true, a
            // segment with 5 keeps it, while segments with 9, or with an ID such as 2 that is not
            // in icecreamList, get a random ID from randomCreamColorID.
            if (!creamColorRandomState.ContainsKey(saveLevel.iceCreamColorInfoList[i].materialColorID)
                || (creamColorRandomState.ContainsKey(saveLevel.iceCreamColorInfoList[i].materialColorID)
                && creamColorRandomState[saveLevel.iceCreamColorInfoList[i].materialColorID]))
            {
                // Recolouring here changes saveLevel itself. The preview ropes below read the new
                // IDs.
                saveLevel.iceCreamColorInfoList[i].materialColorID = randomCreamColorID[Random.Range(0, randomCreamColorID.Count)];
            }
        }
        //冰淇淋手柄加载
        useMaterial = new Material[3];
        // Both arrays are replaced each load and filled by handle position from the same
        // ColorTemplate row as that handle's button.
        useRopeRender = new GameObject[3];
        // randomHandleIndexes is not reset here. This swap works on the order left by the drink
        // shuffle, so the cream handles build on that permutation.
        handleRandom = UnityEngine.Random.Range(0, 3);
        handleTemp = randomHandleIndexes[0];
        randomHandleIndexes[0] = randomHandleIndexes[handleRandom];
        randomHandleIndexes[handleRandom] = handleTemp;
        string creamMaterialStr01 = string.Empty;
        // resourcestype chooses the material folder: "1" gives Materials/, "2" the Zb_Ting cream
        // folder, "3" the Cf_Ting cream folder; any other value leaves the prefix empty, so the
        // material name is loaded from the resources root.
        switch (ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[0]]).resourcestype)
        {
            //主项目（玩家）
            case "1":
                creamMaterialStr01 = "Materials/";
                break;
            //主项目（剧情）
            case "2":
                creamMaterialStr01 = "Zb_Ting/Materials/naiyou/";
                break;
            //配料项目
            case "3":
                creamMaterialStr01 = "Cf_Ting/Materials/naiyou/";
                break;
        }
        // The material comes from the folder chosen above, while the rope prefab always comes from
        // Prefab/Common; the button is given the colour ID, the level type and the handle
        // position.
        useMaterial[0] = Resources.Load<Material>(creamMaterialStr01 + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[0]]).resources);
        useRopeRender[0] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[0]]).renderResources);
        createIceCreamHandle01.CreateIceCreamButton(saveLevel.icecreamList[randomHandleIndexes[0]], saveLevel.levelType, 0);
        string creamMaterialStr02 = string.Empty;
        // Positions 1 and 2 repeat the same folder choice, material, rope and button steps for
        // their permuted cream slots.
        switch (ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[1]]).resourcestype)
        {
            //主项目（玩家）
            case "1":
                creamMaterialStr02 = "Materials/";
                break;
            //主项目（剧情）
            case "2":
                creamMaterialStr02 = "Zb_Ting/Materials/naiyou/";
                break;
            //配料项目
            case "3":
                creamMaterialStr02 = "Cf_Ting/Materials/naiyou/";
                break;
        }
        useMaterial[1] = Resources.Load<Material>(creamMaterialStr02 + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[1]]).resources);
        useRopeRender[1] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[1]]).renderResources);
        createIceCreamHandle02.CreateIceCreamButton(saveLevel.icecreamList[randomHandleIndexes[1]], saveLevel.levelType, 1);
        string creamMaterialStr03 = string.Empty;
        switch (ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[2]]).resourcestype)
        {
            //主项目（玩家）
            case "1":
                creamMaterialStr03 = "Materials/";
                break;
            //主项目（剧情）
            case "2":
                creamMaterialStr03 = "Zb_Ting/Materials/naiyou/";
                break;
            //配料项目
            case "3":
                creamMaterialStr03 = "Cf_Ting/Materials/naiyou/";
                break;
        }
        useMaterial[2] = Resources.Load<Material>(creamMaterialStr03 + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[2]]).resources);
        useRopeRender[2] = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.icecreamList[randomHandleIndexes[2]]).renderResources);
        createIceCreamHandle03.CreateIceCreamButton(saveLevel.icecreamList[randomHandleIndexes[2]], saveLevel.levelType, 2);
        // All three cream handles start hidden, like the cup and drink handles.
        UT_Helper.SetActive(createIceCreamHandle01.gameObject, false);
        UT_Helper.SetActive(createIceCreamHandle02.gameObject, false);
        UT_Helper.SetActive(createIceCreamHandle03.gameObject, false);
        //糖粒添加状态随机
        if (!isRestartLevel)
        {
            // Sugar slots follow the cup and cream scheme: zero means a random unlocked sugar
            // checked in SugarTemplate, authored IDs are flagged false and random picks are
            // flagged true.
            randomSugarID.Clear();
            sugarRandomState.Clear();
            List<int> unlockSugarIDs = GameData.GetUnlockSugar();
            for (int i = 0; i < saveLevel.tangLiList.Count; i++)
            {
                if (saveLevel.tangLiList[i] == 0)
                {
                    while (true)
                    {
                        int randomID = unlockSugarIDs[UnityEngine.Random.Range(0, unlockSugarIDs.Count)];
                        if (SugarTemplate.Tem(randomID).isinrandom == 2)
                        {
                            continue;
                        }// 美术使用标记 0不可以使用 1只能在冰淇淋关卡使用 2只能在创意咖啡关卡使用 3冰淇淋关卡和创意咖啡关卡都可以使用
                        if (SugarTemplate.Tem(randomID).useinleveltype != 1)
                        {
                            continue;
                        }
                        else if (!saveLevel.tangLiList.Contains(randomID))
                        {
                            saveLevel.tangLiList[i] = randomID;
                            sugarRandomState.Add(saveLevel.tangLiList[i], true);
                            break;
                        }
                    }
                }
                else
                {
                    // Authored sugars are marked false. The preview further down then uses the
                    // saved decoration layout instead of the random one built from the template.
                    sugarRandomState.Add(saveLevel.tangLiList[i], false);
                }
                randomSugarID.Add(saveLevel.tangLiList[i]);
            }
        }
        // On a restart this restores the previous sugar picks into the first three slots, which
        // keeps the same toppings.
        for (int i = 0; i < 3; i++)
        {
            saveLevel.tangLiList[i] = randomSugarID[i];
        }
        // Rebuilt on every load, restarts included, and keyed by sugar ID; list positions 0, 1 and
        // 2 map to layouts 01, 02 and 03.
        tangLiInIceCreamDic.Clear();
        // The first sugar is added without a check. Later sugars are skipped if they repeat an ID
        // already added, so the first layout stored for that ID wins.
        tangLiInIceCreamDic.Add(saveLevel.tangLiList[0], saveLevel.tangLiInIceCreamInfo01);
        // Example: sugars {7, 7, 9} store layout 01 under key 7 and layout 03 under key 9, and
        // layout 02 is dropped.
        if (!tangLiInIceCreamDic.ContainsKey(saveLevel.tangLiList[1]))
        {
            tangLiInIceCreamDic.Add(saveLevel.tangLiList[1], saveLevel.tangLiInIceCreamInfo02);
        }
        if (!tangLiInIceCreamDic.ContainsKey(saveLevel.tangLiList[2]))
        {
            tangLiInIceCreamDic.Add(saveLevel.tangLiList[2], saveLevel.tangLiInIceCreamInfo03);
        }
        tangLiForInsertInGoDic.Clear();
        // This uses the same first-wins rule as the sugar layout dictionary above, applied to
        // inserted pieces.
        tangLiForInsertInGoDic.Add(saveLevel.tangLiList[0], saveLevel.InsertedIn01);
        if (!tangLiForInsertInGoDic.ContainsKey(saveLevel.tangLiList[1]))
        {
            tangLiForInsertInGoDic.Add(saveLevel.tangLiList[1], saveLevel.InsertedIn02);
        }
        if (!tangLiForInsertInGoDic.ContainsKey(saveLevel.tangLiList[2]))
        {
            tangLiForInsertInGoDic.Add(saveLevel.tangLiList[2], saveLevel.InsertedIn03);
        }
        //糖粒手柄加载
        handleRandom = UnityEngine.Random.Range(0, 3);
        handleTemp = randomHandleIndexes[0];
        randomHandleIndexes[0] = randomHandleIndexes[handleRandom];
        randomHandleIndexes[handleRandom] = handleTemp;
        // Each sugar handle gets the sugar ID from its permuted slot and its position; in this
        // method only the cup handles record a right-answer index.
        tangLiHandle01.CreateTangLiModel(saveLevel.tangLiList[randomHandleIndexes[0]], 0);
        tangLiHandle02.CreateTangLiModel(saveLevel.tangLiList[randomHandleIndexes[1]], 1);
        tangLiHandle03.CreateTangLiModel(saveLevel.tangLiList[randomHandleIndexes[2]], 2);
        UT_Helper.SetActive(tangLiHandle01.gameObject, false);
        UT_Helper.SetActive(tangLiHandle02.gameObject, false);
        UT_Helper.SetActive(tangLiHandle03.gameObject, false);
        // This builds "cup;cream;sugar" from slot 0 of each list, for example "12;5;7". It is
        // passed to LevelStart below.
        currentLevelUseCupCreamSugarID = saveLevel.danTongList[0].ToString();
        currentLevelUseCupCreamSugarID += ";" + saveLevel.icecreamList[0].ToString();
        currentLevelUseCupCreamSugarID += ";" + saveLevel.tangLiList[0].ToString();
        //在加载显示模型前 设置引擎 发射器的位置
        tranIcecreamEmitterContent.DOKill();
        tranIcecreamEmitterContent.localPosition = new Vector3(emitterFirstPos.x, emitterStartPosY, emitterFirstPos.z);
        //加载显示模型
        UT_Helper.SetActive(tranLevelShowContent.gameObject, false);
        string danTongPathStr = string.Empty;
        // The preview cup is always the level's slot-0 cup; resourcestype picks the prefab folder
        // the same way as for cream, and an unmatched type leaves the path empty.
        switch (TubeTemplate.Tem(saveLevel.danTongList[0]).resourcestype)
        {
            case "1":
                danTongPathStr = "Ting/Prefabs/danjuan/" + TubeTemplate.Tem(saveLevel.danTongList[0]).resources;
                break;
            case "2":
                danTongPathStr = "Zb_Ting/Prefabs/" + TubeTemplate.Tem(saveLevel.danTongList[0]).resources;
                break;
            case "3":
                danTongPathStr = "Cf_Ting/Prefabs/beizhi/" + TubeTemplate.Tem(saveLevel.danTongList[0]).resources;
                break;
        }
        float danTongScaleValue = TubeTemplate.Tem(saveLevel.danTongList[0]).resourcesscale;
        // The cup is parented under tranLevelShowContent at local y resourcesposY, with no
        // rotation and a uniform scale of resourcesscale; for example, 1.5 gives (1.5, 1.5, 1.5).
        CreamCoffeeCupModel danTongShowModel = ResourcesManage.LoadPrefab<CreamCoffeeCupModel>(danTongPathStr, tranLevelShowContent, new Vector3(0f, TubeTemplate.Tem(saveLevel.danTongList[0]).resourcesposY, 0f), Vector3.zero, new Vector3(danTongScaleValue, danTongScaleValue, danTongScaleValue));
        Transform[] danTongGoChildren = danTongShowModel.transform.GetComponentsInChildren<Transform>();
        for (int f = 0; f < danTongGoChildren.Length; f++)
        {
            // Layer 8 is set on every child, so the whole preview goes to the same layer as the
            // other preview pieces.
            danTongGoChildren[f].gameObject.layer = 8;
        }
        // The cup's starting texture is built from the saved drinkCupColorInfoList.
        danTongShowModel.CreateDefaultTexture(saveLevel.drinkCupColorInfoList);
        //添加融合
        GameObject rongheGo = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/naiyou/foam_dummy_geo", tranLevelShowContent, new Vector3(0f, -3.4f, 0f), new Vector3(0f, 180f, 0f), new Vector3(drinkRongHeXandYEnd, drinkRongHeXandYEnd, drinkRongHeXandYEnd));
        Transform[] rongheGoChildren = rongheGo.transform.GetComponentsInChildren<Transform>();
        for (int f = 0; f < rongheGoChildren.Length; f++)
        {
            rongheGoChildren[f].gameObject.layer = 8;
        }
        string xuedingRongHeMaterialStr = string.Empty;
        // The foam takes the material of the first colour segment after recolouring, so it follows
        // the random cream when that segment was recoloured.
        switch (ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[0].materialColorID).resourcestype)
        {
            //主项目（玩家）
            case "1":
                xuedingRongHeMaterialStr = "Materials/";
                break;
            //主项目（剧情）
            case "2":
                xuedingRongHeMaterialStr = "Zb_Ting/Materials/naiyou/";
                break;
            //配料项目
            case "3":
                xuedingRongHeMaterialStr = "Cf_Ting/Materials/naiyou/";
                break;
        }
        Material rongheMaterial = Resources.Load<Material>(xuedingRongHeMaterialStr + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[0].materialColorID).resources);
        rongheGo.GetComponent<MeshRenderer>().material = rongheMaterial;

        //加载冰点 
        iceCreamShowColorInfo.Clear();
        // These three hold the most recent rope, material and radius across loop passes; the ice
        // cream tail below reads them after the loop.
        GameObject objShowIceCreamRope = null;
        Material lastUseMaterial = null;
        float lastUseRadius = 0f;
        switch ((LevelType)saveLevel.levelType)
        {
            case LevelType.IceCream:
                for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
                {
                    //统计图片显示需要的数量
                    AddIceCreamShowColorCount(saveLevel.iceCreamColorInfoList[i].materialColorID, saveLevel.iceCreamColorInfoList[i].endID - saveLevel.iceCreamColorInfoList[i].startID + 1);
                    GameObject ropeRenderTemp = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderResources);
                    objShowIceCreamRope = Instantiate(ropeRenderTemp);
                    objShowIceCreamRope.transform.SetParent(tranLevelShowContent, false);
                    objShowIceCreamRope.transform.localPosition = Vector3.zero;
                    // Only the rope root's layer is set here; each point child below gets layer 8
                    // on its own.
                    objShowIceCreamRope.layer = 8;
                    lastUseRadius = ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderRadius;
                    objShowIceCreamRope.GetComponent<RopeRenderer>().Radius = lastUseRadius;
                    // Ice cream ropes always load from "Materials/" and ignore resourcestype,
                    // while coffee levels pick the folder by type.
                    lastUseMaterial = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resources);
                    objShowIceCreamRope.GetComponent<RopeRenderer>().Material = lastUseMaterial;
                    // One child is made for each guide point in the segment and placed from
                    // currentLevelAllPointInfo, so startID to endID must be valid indices there;
                    // each child is named after its point index, such as "12".
                    for (int j = saveLevel.iceCreamColorInfoList[i].startID; j <= saveLevel.iceCreamColorInfoList[i].endID; j++)
                    {
                        GameObject pointTemp = Instantiate(pointGo);
                        pointTemp.transform.SetParent(objShowIceCreamRope.transform, false);
                        pointTemp.layer = 8;
                        pointTemp.transform.localPosition = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].targetPos;
                        pointTemp.transform.localEulerAngles = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].rotate;
                        pointTemp.name = j.ToString();
                    }
                    // Yielding after each segment spreads the instantiation over several frames.
                    yield return null;
                }
                // The tail is a separate rope added after all colour segments, placed at local
                // (0.1, 0.1, 0.1) under the preview root.
                GameObject shouWei = Resources.Load<GameObject>("Prefab/Common/RopeRenderShouWei");
                GameObject objRope = Instantiate(shouWei);
                objRope.transform.SetParent(tranLevelShowContent, false);
                objRope.layer = 8;
                objRope.transform.localPosition = new Vector3(0.1f, 0.1f, 0.1f);
                RopeRenderer shouWeiRope = objRope.GetComponent<RopeRenderer>();
                // This reads the rope left by the last loop pass, so the level needs at least one
                // colour segment. The tail copies its shape settings, radius and material so it
                // joins the end smoothly.
                RopeRenderer lastRope = objShowIceCreamRope.GetComponent<RopeRenderer>();
                shouWeiRope.EdgeCount = lastRope.EdgeCount;
                shouWeiRope.EdgeDetail = lastRope.EdgeDetail;
                shouWeiRope.EdgeIndent = lastRope.EdgeIndent;
                shouWeiRope.StrandCount = lastRope.StrandCount;
                shouWeiRope.StrandOffset = lastRope.StrandOffset;
                shouWeiRope.StrandTwist = lastRope.StrandTwist;
                shouWeiRope.Radius = lastUseRadius;
                shouWeiRope.Material = lastUseMaterial;
                objShowIceCreamRope = objRope;
                // The tail starts at the last guide point and steps up by 0.2 each time while
                // turning from 5 to 135 degrees, so it curls on top. This needs a non-empty point
                // list.
                Vector3 point01 = currentLevelAllPointInfo[currentLevelAllPointInfo.Count- 1].targetPos;
                Vector3 point02 = new Vector3(point01.x, point01.y + 0.2f, point01.z);
                // point03 and point04 use the fixed x values 0.07 and 0.23 instead of an offset
                // from point01.x, and keep point01's z.
                Vector3 point03 = new Vector3(0.07f, point01.y + 0.4f, point01.z);
                Vector3 point04 = new Vector3(0.23f, point01.y + 0.6f, point01.z);
                CreateKeyPointByPoint(objShowIceCreamRope.transform, point01, new Vector3(0, 5, 0));
                CreateKeyPointByPoint(objShowIceCreamRope.transform, point02, new Vector3(0, 45, 0));
                CreateKeyPointByPoint(objShowIceCreamRope.transform, point03, new Vector3(0, 90, 0));
                CreateKeyPointByPoint(objShowIceCreamRope.transform, point04, new Vector3(0, 135, 0));
                break;
            case LevelType.Cupcake:
                for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
                {
                    //统计图片显示需要的数量
                    AddIceCreamShowColorCount(saveLevel.iceCreamColorInfoList[i].materialColorID, saveLevel.iceCreamColorInfoList[i].endID - saveLevel.iceCreamColorInfoList[i].startID + 1);
                    GameObject ropeRenderTemp = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderResources);
                    objShowIceCreamRope = Instantiate(ropeRenderTemp);
                    objShowIceCreamRope.transform.SetParent(tranLevelShowContent, false);
                    objShowIceCreamRope.transform.localPosition = new Vector3(0, 0, 0);
                    objShowIceCreamRope.layer = 8;
                    // currentAllPointCount gives the renderer the total number of guide points in
                    // the level, not the count of this segment.
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().currentAllPointCount = currentLevelAllPointInfo.Count;
                    lastUseRadius = ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderRadius;
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().Radius = lastUseRadius;
                    // Cupcake ropes always load their material from the Zb_Ting cream folder and
                    // ignore resourcestype.
                    lastUseMaterial = Resources.Load<Material>("Zb_Ting/Materials/naiyou/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resources);
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().Material = lastUseMaterial;
                    for (int j = saveLevel.iceCreamColorInfoList[i].startID; j <= saveLevel.iceCreamColorInfoList[i].endID; j++)
                    {
                        GameObject pointTemp = Instantiate(pointGo);
                        pointTemp.transform.SetParent(objShowIceCreamRope.transform, false);
                        pointTemp.layer = 8;
                        pointTemp.transform.localPosition = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].targetPos;
                        pointTemp.transform.localEulerAngles = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].rotate;
                        pointTemp.name = j.ToString();
                    }
                    yield return null;
                }
                break;
            case LevelType.PointPathCircleCake:
            case LevelType.PointPathCubeCake:
                for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
                {
                    //统计图片显示需要的数量
                    AddIceCreamShowColorCount(saveLevel.iceCreamColorInfoList[i].materialColorID, (saveLevel.iceCreamColorInfoList[i].endID - saveLevel.iceCreamColorInfoList[i].startID + 1)* saveLevel.allPointList.Count);
                    for (int j = saveLevel.iceCreamColorInfoList[i].startID; j <= saveLevel.iceCreamColorInfoList[i].endID; j++)
                    {
                        // The rope prefab and material are loaded again for each key point, so
                        // allKeyPointList must cover the segment's startID to endID.
                        GameObject ropeRenderTemp = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderResources);
                        objShowIceCreamRope = Instantiate(ropeRenderTemp);
                        objShowIceCreamRope.transform.SetParent(tranLevelShowContent, false);
                        // One rope is placed at each key point, and every rope gets a full copy of
                        // the path points. The children are named by the key index j, not by the
                        // path index k.
                        objShowIceCreamRope.transform.localPosition = UT_Helper.ParseStringToVector3(saveLevel.allKeyPointList[j]);
                        objShowIceCreamRope.layer = 8;
                        lastUseRadius = ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderRadius;
                        objShowIceCreamRope.GetComponent<RopeRendererCake>().Radius = lastUseRadius;
                        lastUseMaterial = Resources.Load<Material>("Zb_Ting/Materials/naiyou/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resources);
                        objShowIceCreamRope.GetComponent<RopeRendererCake>().Material = lastUseMaterial;
                        for (int k = 0; k < saveLevel.allPointList.Count; k++)
                        {
                            GameObject pointTemp = Instantiate(pointGo);
                            pointTemp.transform.SetParent(objShowIceCreamRope.transform, false);
                            pointTemp.layer = 8;
                            pointTemp.transform.localPosition = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[k].targetPos;
                            pointTemp.transform.localEulerAngles = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[k].rotate;
                            pointTemp.name = j.ToString();
                        }
                    }
                    // Point-path cakes yield once per colour segment, so all key point ropes of
                    // one segment are built in the same frame.
                    yield return null;
                }
                break;
            // This type builds no ropes, so iceCreamShowColorInfo stays empty for it.
            case LevelType.LinePathCake:
                break;
            case LevelType.IceCreamCoffee:
            case LevelType.CreamCoffee:
                for (int i = 0; i < saveLevel.iceCreamColorInfoList.Count; i++)
                {
                    //统计图片显示需要的数量
                    AddIceCreamShowColorCount(saveLevel.iceCreamColorInfoList[i].materialColorID, saveLevel.iceCreamColorInfoList[i].endID - saveLevel.iceCreamColorInfoList[i].startID + 1);
                    GameObject ropeRenderTemp = Resources.Load<GameObject>("Prefab/Common/" + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderResources);
                    objShowIceCreamRope = Instantiate(ropeRenderTemp);
                    objShowIceCreamRope.transform.SetParent(tranLevelShowContent, false);
                    objShowIceCreamRope.transform.localPosition = new Vector3(0, 0, 0);
                    objShowIceCreamRope.layer = 8;
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().currentAllPointCount = currentLevelAllPointInfo.Count;
                    lastUseRadius = ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).renderRadius;
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().Radius = lastUseRadius;
                    string xuedingMaterialStr = string.Empty;
                    // Coffee ropes choose the material folder by resourcestype, like the cream
                    // handles; an unmatched type leaves the prefix empty.
                    switch (ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resourcestype)
                    {
                        //主项目（玩家）
                        case "1":
                            xuedingMaterialStr = "Materials/";
                            break;
                        //主项目（剧情）
                        case "2":
                            xuedingMaterialStr = "Zb_Ting/Materials/naiyou/";
                            break;
                        //配料项目
                        case "3":
                            xuedingMaterialStr = "Cf_Ting/Materials/naiyou/";
                            break;
                    }
                    lastUseMaterial = Resources.Load<Material>(xuedingMaterialStr + ColorTemplate.Tem(saveLevel.iceCreamColorInfoList[i].materialColorID).resources);
                    objShowIceCreamRope.GetComponent<RopeRendererZhiBei>().Material = lastUseMaterial;
                    for (int j = saveLevel.iceCreamColorInfoList[i].startID; j <= saveLevel.iceCreamColorInfoList[i].endID; j++)
                    {
                        GameObject pointTemp = Instantiate(pointGo);
                        pointTemp.transform.SetParent(objShowIceCreamRope.transform, false);
                        pointTemp.layer = 8;
                        pointTemp.transform.localPosition = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].targetPos;
                        pointTemp.transform.localEulerAngles = SingleMono<GameController>.GetInstance().currentLevelAllPointInfo[j].rotate;
                        pointTemp.name = j.ToString();
                    }
                    yield return null;
                    // The rope is marked static only after a frame has passed, so its renderer can
                    // first build from the points added above.
                    objShowIceCreamRope.isStatic = true;
                }
                break;
        }
        //加载糖粒
        if (sugarRandomState.ContainsKey(saveLevel.tangLiList[0]) && sugarRandomState[saveLevel.tangLiList[0]])
        {
            // The decoration depends on whether the slot-0 sugar was a random pick; on a restart
            // this reads the flags kept from the last fresh load.
            SugarTemplate sugarInfo = SugarTemplate.Tem(saveLevel.tangLiList[0]);
            // tangliresources is a '|'-separated list of piece names, and each placed piece picks
            // one name at random, so names can repeat.
            if (!string.IsNullOrEmpty(sugarInfo.tangliresources))
            {
                List<string> tangLiNameList = new List<string>();
                tangLiNameList.AddRange(sugarInfo.tangliresources.Split('|'));
                List<TangLiInfo> tangLiListInfo = null;
                // tanglipostype picks one of six saved layouts. Any other value leaves the list
                // null, and no random pieces are placed.
                switch (sugarInfo.tanglipostype)
                {
                    case 1:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo01;
                        break;
                    case 2:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo02;
                        break;
                    case 3:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo03;
                        break;
                    case 4:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo04;
                        break;
                    case 5:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo05;
                        break;
                    case 6:
                        tangLiListInfo = saveLevel.tangLiInIceCreamInfo06;
                        break;
                }
                if (tangLiListInfo == null)
                {
                    Debug.Log("使用随机糖粒是找不到对应的位置信息");
                }
                else
                {
                    for (int i = 0; i < tangLiListInfo.Count; i++)
                    {
                        string tangLiName = tangLiNameList[Random.Range(0, tangLiNameList.Count)];
                        // Pieces come from PrefabController under Ting/Prefabs/tangli; their local
                        // position, rotation and scale are set right after parenting, from the
                        // chosen layout.
                        Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/" + tangLiName);
                        tranTangLi.SetParent(tranLevelShowContent);
                        tranTangLi.localPosition = UT_Helper.ParseStringToVector3(tangLiListInfo[i].position);
                        tranTangLi.localRotation = Quaternion.Euler(UT_Helper.ParseStringToVector3(tangLiListInfo[i].rotation));
                        // The saved scale is multiplied by tangLiScale; for example, a factor of 2
                        // and a saved "1,1,0.5" give (2, 2, 1).
                        tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(tangLiListInfo[i].scale);
                        tranTangLi.tag = "SphereItem";
                        tranTangLi.gameObject.layer = 8;
                        // This yields on i = 0, 3, 6 and so on, so one frame builds about three
                        // pieces.
                        if (i % 3 == 0)
                        {
                            yield return null;
                        }
                    }
                }
            }
            // insertresources is a '|'-separated list of InsertItemTemplate keys; each is loaded
            // from Ting/Prefabs/wujian at the template's end position, rotation and scale,
            // whatever insertBasePath holds.
            if (!string.IsNullOrEmpty(sugarInfo.insertresources))
            {
                string[] insertTemps = sugarInfo.insertresources.Split('|');
                for (int i = 0; i < insertTemps.Length; i++)
                {
                    InsertItemTemplate insertInfo = InsertItemTemplate.Tem(insertTemps[i]);
                    GameObject insertGo = ResourcesManage.LoadPrefab("Ting/Prefabs/wujian/" + insertInfo.resourcesname, tranLevelShowContent, UT_Helper.ParseStringToVector3(insertInfo.endpos), UT_Helper.ParseStringToVector3(insertInfo.rotation), UT_Helper.ParseStringToVector3(insertInfo.scale));
                    insertGo.layer = 8;
                }
            }
        }
        else
        {
            //曲奇糖粒
            for (int i = 0; i < saveLevel.tangLiInIceCreamInfo01.Count; i++)
            {
                // The authored branch always uses layout 01 and InsertedIn01, the data saved for
                // slot 0, with the piece names stored in the level.
                Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/" + saveLevel.tangLiInIceCreamInfo01[i].tangLiName);
                tranTangLi.SetParent(tranLevelShowContent);
                tranTangLi.localPosition = UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].position);
                tranTangLi.localRotation = Quaternion.Euler(UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].rotation));
                tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(saveLevel.tangLiInIceCreamInfo01[i].scale);
                tranTangLi.tag = "SphereItem";
                tranTangLi.gameObject.layer = 8;
            }
            for (int i = 0; i < saveLevel.InsertedIn01.Count; i++)
            {
                // insertBasePath was set by level type above. For LinePathCake it stays empty, so
                // the names are loaded from the resources root.
                GameObject insertGo = ResourcesManage.LoadPrefab(insertBasePath + saveLevel.InsertedIn01[i].insertName, tranLevelShowContent, UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].endPosition), UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].rotation), UT_Helper.ParseStringToVector3(saveLevel.InsertedIn01[i].scale));
                insertGo.layer = 8;
            }
        }
        //添加酱汁
        if (SugarTemplate.Tem(saveLevel.tangLiList[0]).isshowsauce.Equals("1"))
        {
            // The sauce is added only when the slot-0 sugar's isshowsauce is exactly "1"; all four
            // pieces share one material from Cf_Ting/Materials/jiangzhi and use fixed positions,
            // rotations and scales.
            Material jiangZhiMaterial = Resources.Load<Material>("Cf_Ting/Materials/jiangzhi/" + SugarTemplate.Tem(saveLevel.tangLiList[0]).creamcoffeesauce);
            GameObject jiangZhiGo_01 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo01", tranLevelShowContent, new Vector3(1.103f, 0.385f, 0.178f), new Vector3(0, 180, 0f), new Vector3(27f, 26f, 26f));
            jiangZhiGo_01.layer = 8;
            jiangZhiGo_01.GetComponent<MeshRenderer>().material = jiangZhiMaterial;
            GameObject jiangZhiGo_02 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo02", tranLevelShowContent, new Vector3(0.89f, 0.65f, 0.235f), new Vector3(0, 180, 0f), new Vector3(28, 28, 28));
            jiangZhiGo_02.layer = 8;
            jiangZhiGo_02.GetComponent<MeshRenderer>().material = jiangZhiMaterial;
            GameObject jiangZhiGo_03 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo03", tranLevelShowContent, new Vector3(0.68f, 0.88f, 0.32f), new Vector3(0, 180, 0f), new Vector3(28, 28, 28));
            jiangZhiGo_03.layer = 8;
            jiangZhiGo_03.GetComponent<MeshRenderer>().material = jiangZhiMaterial;
            GameObject jiangZhiGo_04 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo04", tranLevelShowContent, new Vector3(0.56f, 1.01f, -0.166f), new Vector3(0, 180, 0f), new Vector3(22, 22, 22));
            jiangZhiGo_04.layer = 8;
            jiangZhiGo_04.GetComponent<MeshRenderer>().material = jiangZhiMaterial;
        }
        // VIP levels skip the preview display. tranLevelShowContent was already hidden for them at
        // the start.
        if (currentLevelHandleType != LevelHandleType.VIPLevel)
        {
            // ShowLevelModel runs only after every preview piece, rope and decoration has been
            // built.
            ShowLevelModel();
        }

        // There are three exits: the guide level, a main-page entry from the shop, or a main-page
        // entry otherwise; if neither isGuideLevel nor isMainPageEnter is set, the method ends
        // after the preview.
        if (isGuideLevel)
        {
            // The customers and the tap-to-start model are hidden, and the model's tweens are
            // killed before its scale is set to zero, so no running tween can restore it.
            UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);
            SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.DOKill();
            UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.gameObject, false);
            SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.localScale=Vector3.zero;
            mainPage.ShowFirstPanel(false);
            mainPage.ShowTapToStartPanel(false);
            mainPage.ShowGamePanel(true);
            // Before the guide stage is finished, the cup is chosen automatically with the correct
            // index. Afterwards the player is shown the cup handles.
            if (!GameData.GetGuideStageFinish())
            {
                UT_Helper.SetActive(tranAllIceCreamContent.gameObject, true);
                UT_Helper.SetActive(tranLevelShowContent.gameObject, true);
                UT_Helper.SetActive(tranXiangKuang.gameObject, true);
                UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);
                UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
                UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
                // SelectDanTongCallback receives rightCupIndex, the handle that shows slot 0, so
                // the automatic pick is always the level's own cup.
                SingleMono<ClientApp>.GetInstance().m_kGameControler.SelectDanTongCallback(rightCupIndex, true);
            }
            else
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);
            }
            // The level state is set to LevelIn before LevelStart is called, in every branch that
            // starts the level.
            SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
            // 10 here and 11 on the main-page paths are passed to LevelStart as given.
            RenveVanHelper.LevelStart(10, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelNeedGetCondition, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelUseCupCreamSugarID);
        }
        else if (isMainPageEnter)
        {
            if (isShopEnter)
            {
                // From the shop, the level is prepared but not started: only the tap-to-start
                // panel appears, and neither the level state nor LevelStart is touched here.
                allCustomers[0].PlayNormalWalk();
                // The customer walks to the stand point in 1 s and then turns in 0.25 s. The
                // tap-to-start panel appears only when both tweens finish.
                allCustomers[0].transform.DOLocalMove(tapToStartCustomStandPosition[0], 1f).OnComplete(() =>
                {
                    allCustomers[0].transform.DOLocalRotate(new Vector3(0, 180, 0), 0.25f).OnComplete(() =>
                    {
                        allCustomers[0].PlayShakeHandIdle();
                        mainPage.ShowFirstPanel(false);
                        mainPage.ShowTapToStartPanel(true);
                        mainPage.ShowGamePanel(false);
                    });
                });
            }
            else
            {
                // Before the guide stage is finished, the level starts at once with the correct
                // cup; afterwards, the customer walk plays first.
                if (!GameData.GetGuideStageFinish())
                {
                    // The customer is snapped into place without a tween, so the guide start
                    // happens in the same frame.
                    allCustomers[0].transform.localPosition = tapToStartCustomStandPosition[0];
                    allCustomers[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));

                    UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);
                    SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.DOKill();
                    UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.gameObject, false);
                    SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.localScale=Vector3.zero;
                    mainPage.ShowFirstPanel(false);
                    mainPage.ShowTapToStartPanel(false);
                    mainPage.ShowGamePanel(true);
                    // The scene switch happens before the preview objects are enabled and the cup
                    // is selected automatically.
                    SingleMono<ClientApp>.GetInstance().ChangeToGameHandleScene();
                    UT_Helper.SetActive(tranAllIceCreamContent.gameObject, true);
                    UT_Helper.SetActive(tranLevelShowContent.gameObject, true);
                    UT_Helper.SetActive(tranXiangKuang.gameObject, true);
                    UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);
                    UT_Helper.SetActive(gameObjMysticalLevelBox_normal, false);
                    UT_Helper.SetActive(gameObjMysticalLevelBox_hight, false);
                    SingleMono<ClientApp>.GetInstance().m_kGameControler.SelectDanTongCallback(rightCupIndex, true);
                    SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
                    RenveVanHelper.LevelStart(11, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelNeedGetCondition, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelUseCupCreamSugarID);
                }
                else
                {
                    // Both tweens target allCustomers[0], and everything after them, including the
                    // scene switch, runs only in the inner completion callback.
                    allCustomers[0].PlayNormalWalk();
                    // This waits for the walk and turn tweens before switching to the game scene
                    // and starting the level. Until then the level state is not set to LevelIn.
                    allCustomers[0].transform.DOLocalMove(tapToStartCustomStandPosition[0], 1f).OnComplete(() =>
                    {
                        allCustomers[0].transform.DOLocalRotate(new Vector3(0, 180, 0), 0.25f).OnComplete(() =>
                        {
                            allCustomers[0].PlayShakeHandIdle();
                            //禁用界面上顾客模型的渲染
                            UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranCustomerContent.gameObject, false);
                            SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.DOKill();
                            UT_Helper.SetActive(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.gameObject, false);
                            SingleMono<ClientApp>.GetInstance().m_kGameControler.tranTapToStartPageShowModel.localScale=Vector3.zero;
                            mainPage.ShowFirstPanel(false);
                            mainPage.ShowTapToStartPanel(false);
                            mainPage.ShowGamePanel(true);
                            SingleMono<ClientApp>.GetInstance().ChangeToGameHandleScene();

                            // After the guide stage the player chooses from the cup handles shown
                            // here, instead of the automatic selection.
                            SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);
                            SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
                            RenveVanHelper.LevelStart(11, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelNeedGetCondition, SingleMono<ClientApp>.GetInstance().m_kGameControler.currentLevelUseCupCreamSugarID);
                        });
                    });
                }
            }
        }
    }
}
