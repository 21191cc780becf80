/*
 * Builds the finished dessert in stages. A coroutine drops topping pieces and insert objects into
 * tranAllIceCreamContent, and on coffee levels it can play a four-part sauce reveal. It then runs
 * the finish coroutine, which plays the win effect and opens a result panel. Press handlers for
 * ice cream, cupcake and point-path cake levels spawn rope renderers and key points from
 * currentLevelAllPointInfo. They share currentCreateIndex as the next point to build and count
 * recorded points per selected color in currentCreateIceCreamColorInfo. Each key point spawns
 * above its target and is tweened down at keyPointDropDownSpeed while the emitter transform tweens
 * to follow it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using System;
using UnityEngine.UI;

public partial class GameController : SingleMono<GameController>
{
    /// <summary>
    /// Ting关卡创建甜味
    /// </summary>
    /// <returns>The tang li pieces.</returns>
    IEnumerator CreateTangLiPieces()
    {
        //新甜味路径有资源 || 随机
        if (sugarRandomState.ContainsKey(currentSelectTangLiID) && sugarRandomState[currentSelectTangLiID])
        {
            // This branch runs only when sugarRandomState holds true for the selected ID. The
            // sugar template then supplies both the topping prefab names and the insert list.
            SugarTemplate sugarInfo = SugarTemplate.Tem(currentSelectTangLiID);
            //是否有甜味创建路径
            if (!string.IsNullOrEmpty(sugarInfo.tangliresources))
            {
                // tangliresources is a '|'-separated list of prefab names under
                // Ting/Prefabs/tangli/. Each piece picks one at random, so a name listed twice is
                // twice as likely.
                List<string> tangLiNameList = new List<string>();
                tangLiNameList.AddRange(sugarInfo.tangliresources.Split('|'));

                //新关卡坐标集
                List<TangLiInfo> tangLiListInfo = null;

                // tanglipostype chooses which of the six saved slot lists on saveLevel gives the
                // placements. The number of pieces equals that list's count, not the number of
                // names.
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

                // Holds the delay given to each drop tween, so pieces land in staggered batches
                // rather than all at once.
                float waitTime = 0;

                //遍历刷新甜味坐标集
                for (int i = 0; i < tangLiListInfo.Count; i++)
                {
                    //随机选择甜味
                    string tangLiName = tangLiNameList[UnityEngine.Random.Range(0, tangLiNameList.Count)];

                    // Only x and z of the saved position are used for the spawn point. The full
                    // vector is the landing spot of the drop tween.
                    Vector3 endPos = UT_Helper.ParseStringToVector3(tangLiListInfo[i].position);

                    // Each piece starts at local height 20 straight above its slot and is tweened
                    // down to the saved position.
                    Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/" + tangLiName);
                    tranTangLi.SetParent(tranAllIceCreamContent);
                    tranTangLi.localPosition = new Vector3(endPos.x, 20, endPos.z);
                    tranTangLi.localRotation = Quaternion.Euler(UT_Helper.ParseStringToVector3(tangLiListInfo[i].rotation));
                    // The per-slot saved scale is combined with the shared tangLiScale factor.
                    tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(tangLiListInfo[i].scale);
                    // The tag and layer 8 are set on each piece. The same layer is given to the
                    // inserts, ropes and key points spawned further down.
                    tranTangLi.tag = "SphereItem";
                    tranTangLi.gameObject.layer = 8;

                    //防止卡主
                    if (i % 3 == 0)
                    {
                        // Every third piece (i = 0, 3, 6, ...) adds 0.05 s of delay and yields one
                        // frame. With 7 pieces, the delays are 0.05 s for i 0–2, 0.10 s for i 3–5
                        // and 0.15 s for i 6, and the spawning is spread over three frames.
                        waitTime += 0.05f;
                        yield return null;
                    }
                    // Each drop takes 0.5 s after its own delay.
                    tranTangLi.DOLocalMove(endPos, 0.5f).SetDelay(waitTime);
                }
            }
            //是否有插入物
            if (!string.IsNullOrEmpty(sugarInfo.insertresources))
            {
                // insertresources lists InsertItemTemplate IDs separated by '|'. Each one is
                // loaded from Ting/Prefabs/wujian/ at its startpos and flown to its endpos.
                string[] insertIDs = sugarInfo.insertresources.Split('|');
                for (int i = 0; i < insertIDs.Length; i++)
                {
                    InsertItemTemplate insertInfo = InsertItemTemplate.Tem(insertIDs[i]);
                    GameObject obj = ResourcesManage.LoadPrefab("Ting/Prefabs/wujian/" + insertInfo.resourcesname,
                        tranAllIceCreamContent,
                        UT_Helper.ParseStringToVector3(insertInfo.startpos),
                        UT_Helper.ParseStringToVector3(insertInfo.rotation),
                        UT_Helper.ParseStringToVector3(insertInfo.scale));
                    obj.layer = 8;
                    // movespeed is passed as the tween duration, so a larger value makes a slower
                    // flight.
                    obj.transform.DOLocalMove(UT_Helper.ParseStringToVector3(insertInfo.endpos), insertInfo.movespeed);
                }
            }
        }
        else
        {
            //普通甜味逻辑
            List<TangLiInfo> selectTangLi = tangLiInIceCreamDic[currentSelectTangLiID];

            // In the fixed branch, tangLiInIceCreamDic must hold a list for currentSelectTangLiID.
            // The prefab name comes from each entry instead of a random pick.
            float waitTime = 0;

            // Placement, tag, layer and the every-third-piece stagger match the random branch
            // above.
            for (int i = 0; i < selectTangLi.Count; i++)
            {
                Vector3 endPos = UT_Helper.ParseStringToVector3(selectTangLi[i].position);

                // Uses the entry's own tangLiName, so the same slot gets the same topping every
                // time.
                Transform tranTangLi = PrefabController.GetInstance().GetPrefab("Ting/Prefabs/tangli/" + selectTangLi[i].tangLiName);
                tranTangLi.SetParent(tranAllIceCreamContent);
                tranTangLi.localPosition = new Vector3(endPos.x, 20, endPos.z);
                tranTangLi.localRotation = Quaternion.Euler(UT_Helper.ParseStringToVector3(selectTangLi[i].rotation));
                tranTangLi.localScale = tangLiScale * UT_Helper.ParseStringToVector3(selectTangLi[i].scale);
                tranTangLi.tag = "SphereItem";
                tranTangLi.gameObject.layer = 8;

                //防止卡主
                if (i % 3 == 0)
                {
                    // Same stagger as above: 0.05 s more delay and a one-frame yield every third
                    // piece.
                    waitTime += 0.05f;
                    yield return null;
                }
                tranTangLi.DOLocalMove(endPos, 0.5f).SetDelay(waitTime);
            }

            // The insert prefab folder depends on the level type. LinePathCake and any type not
            // listed keep the empty base, so insertName is used exactly as given.
            string insertBasePath = string.Empty;
            switch ((LevelType)saveLevel.levelType)
            {
                case LevelType.IceCream:
                    insertBasePath = "Ting/Prefabs/wujian/";
                    break;
                case LevelType.Cupcake:
                    insertBasePath = "Zb_Ting/Prefabs/";
                    break;
                case LevelType.PointPathCircleCake:
                    insertBasePath = "Zb_Ting/Prefabs/";
                    break;
                case LevelType.PointPathCubeCake:
                    insertBasePath = "Zb_Ting/Prefabs/";
                    break;
                case LevelType.LinePathCake:
                    break;
                case LevelType.IceCreamCoffee:
                case LevelType.CreamCoffee:
                    insertBasePath = "Ting/Prefabs/wujian/";
                    break;
            }

            // tangLiForInsertInGoDic must hold an entry for the selected ID. An empty list spawns
            // no inserts, and flySpeed is used as the tween duration.
            List<InsertInIceCream> insertGoList = tangLiForInsertInGoDic[currentSelectTangLiID];
            for (int i = 0; i < insertGoList.Count; i++)
            {
                GameObject obj = ResourcesManage.LoadPrefab(insertBasePath + insertGoList[i].insertName,
                    tranAllIceCreamContent,
                    UT_Helper.ParseStringToVector3(insertGoList[i].startPosition),
                    UT_Helper.ParseStringToVector3(insertGoList[i].rotation),
                    UT_Helper.ParseStringToVector3(insertGoList[i].scale));
                obj.layer = 8;
                obj.transform.DOLocalMove(UT_Helper.ParseStringToVector3(insertGoList[i].endPosition), insertGoList[i].flySpeed);
            }
        }

        // Waits 0.5 s, the length of one drop tween, before moving on.
        yield return new WaitForSeconds(0.5f);

        // The back and restart buttons are hidden once the toppings are placed, before the finish
        // sequence starts.
        mainPage.HideBackAndRestartBtn();

        // Dessert level types go straight to the finish. Coffee types first play the sauce reveal
        // when the template's isshowsauce equals "1". Any other level type starts nothing here.
        switch ((LevelType)saveLevel.levelType)
        {
            case LevelType.IceCream:
            case LevelType.Cupcake:
            case LevelType.PointPathCircleCake:
            case LevelType.PointPathCubeCake:
            case LevelType.LinePathCake:
                StartCoroutine(CreateDessertFinish());
                break;
            case LevelType.IceCreamCoffee:
            case LevelType.CreamCoffee:
                if (SugarTemplate.Tem(currentSelectTangLiID).isshowsauce.Equals("1"))
                {
                    // The material named by creamcoffeesauce is loaded once and assigned to all
                    // four sauce meshes below.
                    Material mat = UnityEngine.Resources.Load<Material>("Cf_Ting/Materials/jiangzhi/" + SugarTemplate.Tem(currentSelectTangLiID).creamcoffeesauce);

                    // Each sauce mesh is spawned hidden at a fixed local pose with _Cutoff set to
                    // 0. The meshes are revealed one after another further down.
                    GameObject go01 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo01", tranAllIceCreamContent, new Vector3(1.103f, 0.385f, 0.178f), new Vector3(0, 180f, 0), new Vector3(27f, 26f, 26f));
                    go01.layer = 8;
                    UT_Helper.SetActive(go01, false);
                    MeshRenderer meshRender01 = go01.GetComponent<MeshRenderer>();
                    meshRender01.material = mat;
                    meshRender01.material.SetFloat("_Cutoff", 0);

                    GameObject go02 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo02", tranAllIceCreamContent, new Vector3(0.89f, 0.65f, 0.235f), new Vector3(0, 180f, 0), new Vector3(28f, 28f, 28f));
                    go02.layer = 8;
                    UT_Helper.SetActive(go02, false);
                    MeshRenderer meshRender02 = go02.GetComponent<MeshRenderer>();
                    meshRender02.material = mat;
                    meshRender02.material.SetFloat("_Cutoff", 0);

                    GameObject go03 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo03", tranAllIceCreamContent, new Vector3(0.68f, 0.88f, 0.32f), new Vector3(0, 180f, 0), new Vector3(28f, 28f, 28f));
                    go03.layer = 8;
                    UT_Helper.SetActive(go03, false);
                    MeshRenderer meshRender03 = go03.GetComponent<MeshRenderer>();
                    meshRender03.material = mat;
                    meshRender03.material.SetFloat("_Cutoff", 0);

                    GameObject go04 = ResourcesManage.LoadPrefab("Cf_Ting/Prefabs/jiangzhi/Chocolate_geo04", tranAllIceCreamContent, new Vector3(0.56f, 1.01f, -0.166f), new Vector3(0, 180f, 0), new Vector3(22f, 22f, 22f));
                    go04.layer = 8;
                    UT_Helper.SetActive(go04, false);
                    MeshRenderer meshRender04 = go04.GetComponent<MeshRenderer>();
                    meshRender04.material = mat;
                    meshRender04.material.SetFloat("_Cutoff", 0);

                    // Each sauce part tweens _Cutoff from 0 to 0.1 over 0.8 s. Because the tweens
                    // are chained through OnComplete, the full reveal takes 4 × 0.8 = 3.2 s before
                    // the finish starts.
                    float jiangZhiTime = 0.8f;

                    // go01 is shown at once. Each OnComplete shows the next mesh before starting
                    // that mesh's tween.
                    UT_Helper.SetActive(go01, true);
                    DOTween.To(value =>
                    {
                        meshRender01.material.SetFloat("_Cutoff", value);
                    }, 0f, 0.1f, jiangZhiTime).OnComplete(() =>
                    {
                        UT_Helper.SetActive(go02, true);
                        DOTween.To(value =>
                        {
                            meshRender02.material.SetFloat("_Cutoff", value);
                        }, 0f, 0.1f, jiangZhiTime).OnComplete(() =>
                        {
                            UT_Helper.SetActive(go03, true);
                            DOTween.To(value =>
                            {
                                meshRender03.material.SetFloat("_Cutoff", value);
                            }, 0f, 0.1f, jiangZhiTime).OnComplete(() =>
                            {
                                UT_Helper.SetActive(go04, true);
                                DOTween.To(value =>
                                {
                                    meshRender04.material.SetFloat("_Cutoff", value);
                                }, 0f, 0.1f, jiangZhiTime).OnComplete(() =>
                                {
                                    // The finish coroutine starts only after the fourth sauce
                                    // tween completes.
                                    StartCoroutine(CreateDessertFinish());
                                });
                            });
                        });
                    });
                }
                else
                {
                    // Coffee levels without sauce go straight to the finish.
                    StartCoroutine(CreateDessertFinish());
                }
                break;
        }
    }

    IEnumerator CreateDessertFinish()
    {
        // Plays the win sound and spawns confetti under the effect container. EffectDestroyByTime
        // is added so the effect removes itself.
        Common.PlaySoundEffect("Common:win");

        GameObject effectEndGo = ResourcesManage.LoadPrefab("Particles/lahua/Confetti",
            SceneConstant.EffectContainer.transform,
              new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0), new Vector3(2.8f, 2.8f, 2.8f));
        effectEndGo.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        // A 2.5 s pause lets the celebration play before the UI switches to the result panel.
        yield return new WaitForSeconds(2.5f);

        mainPage.ShowFirstPanel(false);
        mainPage.ShowTapToStartPanel(false); //单击提示框
        mainPage.ShowGamePanel(false);

        // DOKill stops any running tween on the dessert container before its rotation is reset to
        // allIceCreamContentRotationX, so an active rotation tween cannot overwrite the reset.
        tranAllIceCreamContent.DOKill();
        tranAllIceCreamContent.localRotation = Quaternion.Euler(new Vector3(allIceCreamContentRotationX, 0, 0));

        // VIP levels hide the level show content and grow a VipLevelFinish panel from zero scale
        // to 1 over 0.25 s, linear, at z -500. Other levels grow a GameFinishPanel from zero scale
        // with OutBack over 0.5 s.
        if (currentLevelHandleType == LevelHandleType.VIPLevel)
        {
            UT_Helper.SetActive(tranLevelShowContent.gameObject, false);

            VipLevelFinish vipLevelFinish = ResourcesManage.LoadPrefab<VipLevelFinish>("Prefab/UI/VipLevelFinish",
               SceneConstant.UIContainer.transform,
                 new Vector3(0, 0, -500), Vector3.zero, Vector3.zero);
            vipLevelFinish.SetData();
            vipLevelFinish.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
        else
        {
            //创建完成面板（新）
            GameFinishPanel finishPanel = ResourcesManage.LoadPrefab<GameFinishPanel>(
                "Prefab/UI/GameFinishPanel",
                   SceneConstant.UIContainer.transform,
                    Vector3.zero, Vector3.zero, Vector3.zero);
            finishPanel.transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack);
        }

        // Both picture frames are hidden whichever panel was opened.
        UT_Helper.SetActive(tranXiangKuang.gameObject, false);
        UT_Helper.SetActive(tranVipXiangKuang.gameObject, false);

    }

    /// <summary>
    /// Throttled: it acts only when half of createKeyPointWaitTime on ClientApp's controller has
    /// passed since lastCreateTime. For example, a wait time of 0.2 allows one point every 0.1 s.
    /// </summary>
    void LongPressCreateIcecream(int materialIndex)
    {
        if (Time.realtimeSinceStartup - lastCreateTime >= ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime / 2)
        {
            // While points remain, one key point is added per allowed call. Once
            // currentCreateIndex reaches the point count, the closing segment is built instead.
            if (GameController.GetInstance().currentLevelAllPointInfo.Count > GameController.GetInstance().currentCreateIndex)
            {
                // When isSameIcecream is false, a new rope starts. The renderer prefab for this
                // material index is spawned and becomes tranRenderContent, the parent of the
                // points that follow.
                if (!isSameIcecream)
                {
                    //生成冰琪淋
                    GameObject obj = GameObject.Instantiate(useRopeRender[materialIndex]);

                    obj.transform.SetParent(tranAllIceCreamContent, false);
                    obj.layer = 8;
                    tranRenderContent = obj.transform;
                    // The rope radius comes from the selected color's template, and its material
                    // from the same material index.
                    obj.GetComponent<RopeRenderer>().Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                    obj.GetComponent<RopeRenderer>().Material = useMaterial[materialIndex];
                    isSameIcecream = true;
                    currentIcecreamLength = 0;

                    // Stepping currentCreateIndex back by one makes the new rope start on the last
                    // point of the previous rope, so the segments join. For example, index 5 makes
                    // the new rope's first point index 4.
                    if (GameController.GetInstance().currentCreateIndex > 0)
                    {
                        GameController.GetInstance().currentCreateIndex--;
                    }
                }

                // Places and records one point. currentIcecreamLength counts the points in the
                // current rope and is read by CheckIcecreamLength.
                IceCreamCreateKeyPoint(GameController.GetInstance().currentCreateIndex);
                currentIcecreamLength++;
                GameController.GetInstance().currentCreateIndex++;
                // Resets the throttle clock after every placed point.
                lastCreateTime = Time.realtimeSinceStartup;

                // Haptic feedback is played only when vibration is enabled.
                if (Voice.GetVibrator())
                {
                    WJUtils.PlayUIImpactFeedback(1);
                }
            }
            else
            {
                // 生成收尾段
                GameObject shouWeiTemp = UnityEngine.Resources.Load<GameObject>("Prefab/Common/RopeRenderShouWei");
                // The closing rope is parented to the dessert container at a fixed small offset
                // and becomes tranRenderContent.
                GameObject shouWeiGo = GameObject.Instantiate(shouWeiTemp);
                shouWeiGo.transform.SetParent(tranAllIceCreamContent, false);
                shouWeiGo.layer = 8;
                shouWeiGo.transform.localPosition = new Vector3(0.1f, 0.1f, 0.1f);
                RopeRenderer shouWeiRope = shouWeiGo.GetComponent<RopeRenderer>();

                RopeRenderer lastRope = tranRenderContent.GetComponent<RopeRenderer>();
                // Copies the edge and strand settings from the last rope so the closing segment
                // matches its cross-section.
                shouWeiRope.EdgeCount = lastRope.EdgeCount;
                shouWeiRope.EdgeDetail = lastRope.EdgeDetail;
                shouWeiRope.EdgeIndent = lastRope.EdgeIndent;
                shouWeiRope.StrandCount = lastRope.StrandCount;
                shouWeiRope.StrandOffset = lastRope.StrandOffset;
                shouWeiRope.StrandTwist = lastRope.StrandTwist;
                shouWeiRope.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                shouWeiRope.Material = useMaterial[materialIndex];
                tranRenderContent = shouWeiGo.transform;

                //一个点

                Vector3 lastPosition = currentLevelAllPointInfo[currentLevelAllPointInfo.Count - 1].targetPos;

                // The closing points rise 0.2, 0.4 and 0.6 above the last point while x moves to
                // 0.07 and then 0.23. For example, a last point at y 1.0 gives heights 1.2, 1.4
                // and 1.6.
                Vector3 targetpos1 = new Vector3(lastPosition.x, lastPosition.y + 0.2f, lastPosition.z);

                Vector3 targetpos2 = new Vector3(0.07f, lastPosition.y + 0.4f, lastPosition.z);

                Vector3 targetpos3 = new Vector3(0.23f, lastPosition.y + 0.6f, lastPosition.z);

                // Delays of 0, 1, 2 and 3 × createKeyPointWaitTime make the four closing points
                // appear one by one. Their y rotation steps 5, 45, 90 and 135 degrees.
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, lastPosition, new Vector3(0, 5, 0), 0 * ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, targetpos1, new Vector3(0, 45, 0), 1 * ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, targetpos2, new Vector3(0, 90, 0), 2 * ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime));
                StartCoroutine(CreateKeyPointByPointWaitTime(tranRenderContent, targetpos3, new Vector3(0, 135, 0), 3 * ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime));

                // Hiding the create button ends input once the closing segment is queued.
                ShowCreateIceCreamBtn(false);
            }
        }
    }

    /// <summary>
    /// 检查冰琪淋长度（用于冰琪淋点创建分帧创建）
    /// </summary>
    void CheckIcecreamLength()
    {
        // Uses the current rope's point count. At 1, it places the next point now and schedules
        // one more after createKeyPointWaitTime; at 2, it places one more. Each placement is
        // bounds-checked, and none of them is recorded per color. For example, length 1 with index
        // 6 places 6 now, schedules 7, and leaves the index at 8.
        switch (currentIcecreamLength)
        {
            case 1:
                {
                    if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                    {
                        IceCreamCreateKeyPoint(currentCreateIndex, false);
                        currentCreateIndex++;

                        if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                        {
                            // currentCreateIndex advances when the point is scheduled, not when it
                            // spawns, so later calls skip the pending point.
                            StartCoroutine(IceCreamCreateKeyPointAndWaitTime(currentCreateIndex, createKeyPointWaitTime));
                            currentCreateIndex++;
                        }
                    }
                }
                break;
            case 2:
                {
                    if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                    {
                        IceCreamCreateKeyPoint(currentCreateIndex, false);
                        currentCreateIndex++;
                    }
                }
                break;
        }
    }

    IEnumerator CreateKeyPointByPointWaitTime(Transform iceCreamParent, Vector3 position, Vector3 rotation, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // After the delay, spawns pointGo under the given rope at local height 8 above the target
        // position.
        GameObject keyPoint = GameObject.Instantiate(pointGo);
        keyPoint.transform.SetParent(iceCreamParent, false);
        keyPoint.layer = 8;
        var createPos = new Vector3(position.x, 8, position.z);
        keyPoint.transform.localPosition = createPos;
        keyPoint.transform.localEulerAngles = rotation;
        // The drop time is the fall distance divided by keyPointDropDownSpeed. For example, a
        // target y of 1 and a speed of 14 give (8 − 1) / 14 = 0.5 s.
        var moveTime = Mathf.Abs(createPos.y - position.y) / keyPointDropDownSpeed;
        keyPoint.transform.DOLocalMove(position, moveTime).SetEase(Ease.OutCubic);
    }

    #region 冰琪淋关卡
    /// <summary>
    /// 创建下一个冰琪淋的关键点（间隔等创建）
    /// </summary>
    /// <returns>The create key point and wait time.</returns>
    /// <param name="pointIndex">Point index.</param>
    /// <param name="waitTime">Wait time.</param>
    IEnumerator IceCreamCreateKeyPointAndWaitTime(int pointIndex, float waitTime)
    {
        // pointIndex is captured when the coroutine starts, so later changes to currentCreateIndex
        // do not change which point spawns.
        yield return new WaitForSeconds(waitTime);
        IceCreamCreateKeyPoint(pointIndex, false);
    }

    void IceCreamCreateKeyPoint(int pointIndex, bool isAddRecord = true)
    {
        // Recorded points add one to the selected color's count, with the first point of a color
        // creating its entry at 1.
        if (isAddRecord)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID]++;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);
            }
        }

        GameObject obj = GameObject.Instantiate(pointGo);
        // Parented to the current rope so the rope renderer can use it as a path point.
        obj.transform.SetParent(tranRenderContent, false);
        obj.layer = 8;

        Vector3 endpos = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        // Spawns at local height 9 above the target's x and z.
        Vector3 createPos = new Vector3(endpos.x, 9, endpos.z);

        // Moves the emitter to the target's x and z (z offset by −0.25) at emitterWorkPosY, over
        // createKeyPointWaitTime, so it arrives about when the next point is allowed.
        this.tranIcecreamEmitterContent.DOLocalMove(new Vector3(endpos.x, emitterWorkPosY, endpos.z - 0.25f), ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime);

        Vector3 rotate = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;
        obj.transform.localPosition = createPos;
        obj.transform.localEulerAngles = rotate;
        // The point is named by its index.
        obj.name = pointIndex.ToString();

        // For example, a target y of 2 and a speed of 7 give (9 − 2) / 7 = 1 s.
        float dropdowntime = Mathf.Abs(createPos.y - endpos.y) / keyPointDropDownSpeed;
        obj.transform.DOLocalMove(endpos, dropdowntime).SetEase(Ease.OutCubic);
    }
    #endregion

    #region 纸杯蛋糕关卡
    /// <summary>
    /// Unlike the ice cream handler, it has no time throttle; it adds a point on every call while
    /// points remain.
    /// </summary>
    void LongPressCreateCupCake(int materialIndex)
    {
        if (GameController.GetInstance().currentLevelAllPointInfo.Count > GameController.GetInstance().currentCreateIndex)
        {
            if (!isSameIcecream)
            {
                //生成冰琪淋
                GameObject obj = GameObject.Instantiate(useRopeRender[materialIndex]);

                obj.transform.SetParent(tranAllIceCreamContent, false);
                obj.layer = 8;
                obj.transform.localPosition = new Vector3(0, 0, 0);
                tranRenderContent = obj.transform;
                // The cupcake rope gets the total point count and the created count. The created
                // count is taken before the step back, so index 5 gives 4.
                ropeRenderCupCakeCurrent = obj.GetComponent<RopeRendererZhiBei>();
                ropeRenderCupCakeCurrent.currentAllPointCount = currentLevelAllPointInfo.Count;
                ropeRenderCupCakeCurrent.currentCreatedPointCount = GameController.GetInstance().currentCreateIndex - 1;
                ropeRenderCupCakeCurrent.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
                ropeRenderCupCakeCurrent.Material = useMaterial[materialIndex];
                isSameIcecream = true;
                currentIcecreamLength = 0;

                // Steps back one point so the new rope joins the previous one, as in the ice cream
                // handler.
                if (GameController.GetInstance().currentCreateIndex > 0)
                {
                    GameController.GetInstance().currentCreateIndex--;
                }
            }

            // Places and records one point and updates the counters used by CheckCupCakeLength.
            CreateKeyPoint(GameController.GetInstance().currentCreateIndex);
            currentIcecreamLength++;
            GameController.GetInstance().currentCreateIndex++;
            lastCreateTime = Time.realtimeSinceStartup;

            if (Voice.GetVibrator())
            {
                WJUtils.PlayUIImpactFeedback(1);
            }
        }
        else
        {
            // With no points left, only the button is hidden; no closing segment is built here.
            ShowCreateIceCreamBtn(false);
        }
    }
    #endregion

    #region 大甜甜圈
    /// <summary>
    /// 检查点长度（用于创建时分帧创建）
    /// </summary>
    void CheckCupCakeLength()
    {
        // Same extra-point logic as CheckIcecreamLength, but it builds with CreateKeyPoint: one
        // extra point now and one delayed point at length 1, or one extra point at length 2, none
        // recorded per color.
        switch (currentIcecreamLength)
        {
            case 1:
                {
                    if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                    {
                        CreateKeyPoint(currentCreateIndex, false);
                        currentCreateIndex++;

                        if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                        {
                            StartCoroutine(CreateKeyPointAndWaitTime(currentCreateIndex, createKeyPointWaitTime));
                            GameController.GetInstance().currentCreateIndex++;
                        }
                    }
                }
                break;
            case 2:
                {
                    if (CheckCurrentPointIsCanCreate(currentCreateIndex))
                    {
                        CreateKeyPoint(currentCreateIndex, false);
                        currentCreateIndex++;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 创建下一个关键点（间隔等创建）
    /// </summary>
    /// <returns>The create key point and wait time.</returns>
    /// <param name="pointIndex">Point index.</param>
    /// <param name="waitTime">Wait time.</param>
    IEnumerator CreateKeyPointAndWaitTime(int pointIndex, float waitTime)
    {
        // The index is fixed when the coroutine starts, as in the ice cream variant.
        yield return new WaitForSeconds(waitTime);
        CreateKeyPoint(pointIndex, false);
    }

    void CreateKeyPoint(int pointIndex, bool isAddRecord = true)
    {
        if (isAddRecord)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID]++;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);
            }
        }

        GameObject obj = GameObject.Instantiate(pointGo);
        obj.transform.SetParent(tranRenderContent, false);
        obj.layer = 8;

        Vector3 endpos = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        // Spawns 0.3 above the target, so the drop time is 0.3 / keyPointDropDownSpeed. For
        // example, a speed of 6 gives 0.05 s.
        Vector3 createPos = new Vector3(endpos.x, endpos.y + 0.3f, endpos.z);

        // The emitter follows at 3.85 above the target over createKeyPointWaitTime.
        tranIcecreamEmitterContent.DOLocalMove(new Vector3(endpos.x, endpos.y + 3.85f, endpos.z), ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime);

        Vector3 rotate = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;
        obj.transform.localPosition = createPos;
        obj.transform.localEulerAngles = rotate;
        obj.name = pointIndex.ToString();

        float dropdowntime = Mathf.Abs(createPos.y - endpos.y) / keyPointDropDownSpeed;
        obj.transform.DOLocalMove(endpos, dropdowntime).SetEase(Ease.OutCubic);
    }

    #endregion
    #region 公共

    public bool CheckCurrentPointIsCanCreate(int currentIndex)
    {
        // Valid indices run from 0 to Count − 1. For example, with 10 points, index 9 is true and
        // index 10 is false.
        return currentIndex < currentLevelAllPointInfo.Count;
    }
    #endregion

    #region 点路径蛋糕
    /// <summary>
    /// create the point path cake's point level
    /// </summary>
    void CreatePointPathCake(int materialIndex)
    {
        // Progress is counted against saveLevel.allKeyPointList, one entry per cake, and not
        // against currentLevelAllPointInfo. isCreateOnePointCakeFinish blocks a new cake until the
        // running one is done.
        if (GameController.GetInstance().saveLevel.allKeyPointList.Count > GameController.GetInstance().currentCreateIndex)
        {
            if (isCreateOnePointCakeFinish)
            {
                isCreateOnePointCakeFinish = false;
                StartCoroutine(CreatePointCakePoint(materialIndex));
            }
        }
        else
        {
            ShowCreateIceCreamBtn(false);
        }
    }

    IEnumerator CreatePointCakePoint(int materialIndex)
    {
        //create a new renderer
        GameObject newRenderer = GameObject.Instantiate(useRopeRender[materialIndex]);
        newRenderer.transform.SetParent(tranAllIceCreamContent, false);
        newRenderer.layer = 8;
        newRenderer.transform.localPosition = UT_Helper.ParseStringToVector3(saveLevel.allKeyPointList[GameController.GetInstance().currentCreateIndex]);
        tranRenderContent = newRenderer.transform;
        ropeRenderCakeCurrent = newRenderer.GetComponent<RopeRendererCake>();
        ropeRenderCakeCurrent.Radius = ColorTemplate.Tem(currentSelectIceCreamID).renderRadius;
        ropeRenderCakeCurrent.Material = useMaterial[materialIndex];
        isSameIcecream = true;
        currentIcecreamLength = 0;
        // With waitSpace 2, the loop yields after even indices. For example, 5 points give yields
        // at i 0, 2 and 4, plus the one after the loop.
        int waitSpace = 2;
        for (int i = 0; i < currentLevelAllPointInfo.Count; i++)
        {
            CreatePointCakeKeyPoint(i, newRenderer.transform.localPosition);
            if (Voice.GetVibrator())
            {
                WJUtils.PlayUIImpactFeedback(1);
            }

            if (i % waitSpace == 0)
            {
                yield return null;
            }
        }
        yield return null;
        // The cake index advances only after every point is placed. Then the guard flag is cleared
        // and the end check runs.
        GameController.GetInstance().currentCreateIndex++;

        isCreateOnePointCakeFinish = true;

        CheckPointPathCakeFinish();
    }

    /// <summary>
    /// emitterPos is the renderer's local position. It is added to the emitter's x and z because
    /// the points are local to that renderer.
    /// </summary>
    void CreatePointCakeKeyPoint(int pointIndex, Vector3 emitterPos, bool isAddRecord = true)
    {
        if (isAddRecord)
        {
            if (currentCreateIceCreamColorInfo.ContainsKey(currentSelectIceCreamID))
            {
                currentCreateIceCreamColorInfo[currentSelectIceCreamID]++;
            }
            else
            {
                currentCreateIceCreamColorInfo.Add(currentSelectIceCreamID, 1);
            }
        }

        GameObject obj = GameObject.Instantiate(pointGo);
        obj.transform.SetParent(tranRenderContent, false);
        obj.layer = 8;

        Vector3 endpos = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].targetPos;
        Vector3 createPos = new Vector3(endpos.x, endpos.y + 0.3f, endpos.z);

        // The emitter sits 3.65 above the target, offset by the cake's position, and moves over
        // createKeyPointWaitTime.
        tranIcecreamEmitterContent.DOLocalMove(new Vector3(endpos.x + emitterPos.x, endpos.y + 3.65f, endpos.z + emitterPos.z), ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime);

        Vector3 rotate = GameController.GetInstance().currentLevelAllPointInfo[pointIndex].rotate;
        obj.transform.localPosition = createPos;
        obj.transform.localEulerAngles = rotate;
        obj.name = pointIndex.ToString();

        float dropdowntime = Mathf.Abs(createPos.y - endpos.y) / keyPointDropDownSpeed;
        obj.transform.DOLocalMove(endpos, dropdowntime).SetEase(Ease.OutCubic);
    }

    void CheckPointPathCakeFinish()
    {
        // Hides the create button once every cake position in allKeyPointList has been built.
        if (GameController.GetInstance().saveLevel.allKeyPointList.Count > GameController.GetInstance().currentCreateIndex)
        {

        }
        else
        {
            ShowCreateIceCreamBtn(false);
        }
    }
    #endregion
}
