/*
 * Builds the car scene's skin models and its waiting customers when the scene starts. OnStart maps
 * each CarMainSkin key to a scene node found by its path. It replaces each node's children with
 * the model of the skin GameData reports as in use, spawns one or two standing customers from the
 * current level data, and then applies any skin recorded as just obtained. SetNewSkin later swaps
 * one node's model through the same dictionary, so it only works for keys whose node OnStart
 * found. OnStart must run before either customer method, because customers are parented under the
 * node cached in tranCustomerNode.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class MainSceneRootCar : SingleMono<MainSceneRootCar>
{
    [HideInInspector]
    public CustomerController customerController;
    /// <summary>
    /// Set in OnStart; both customer methods parent new customers under it.
    /// </summary>
    private Transform tranCustomerNode;

    /// <summary>
    /// 所有主题皮肤列表
    /// </summary>
    Dictionary<string, Transform> allMainSkinTransformNode = new Dictionary<string, Transform>();

    protected override void OnAwake()
    {
        base.OnAwake();
    }

    protected override void OnStart()
    {
        base.OnStart();

        #region 主题皮肤
        // Dictionary.Add throws on a repeated key, so the map is emptied before refilling; a
        // duplicate key inside CarMainSkin would still throw.
        allMainSkinTransformNode.Clear();
        var cfg = CarMainSkin.Lis();
        //记录主题皮肤节点
        for (int i = 0; i < cfg.Count; i++)
        {
            var data = cfg[i];

            // GameObject.Find returns null for missing or inactive objects, so those keys are
            // skipped and never enter the dictionary.
            GameObject skinTransformGameobj = GameObject.Find(data.skinpath);
            if (skinTransformGameobj == null)
            {
                Debug.Log("皮肤节点未找到！");
                continue;
            }

            allMainSkinTransformNode.Add(data.key, skinTransformGameobj.transform);

            //获得对应主皮肤的节点，查看当前使用的皮肤
            if (GameData.GetUseCarSkin(data.key) != -1)
            {
                //先删除可能的prefab
                while (skinTransformGameobj.transform.childCount > 0)
                {
                    // DestroyImmediate removes the child at once; Destroy is deferred to the end
                    // of the frame, so childCount would never drop and this loop would not end.
                    DestroyImmediate(skinTransformGameobj.transform.GetChild(0).gameObject);
                }
                var skindata = SkinInfo.Tem(GameData.GetUseCarSkin(data.key));
                GameObject prefab = ResourcesManage.LoadPrefab(skindata.skinmodel, skinTransformGameobj.transform, UT_Helper.ParseStringToVector3(skindata.modelpos), UT_Helper.ParseStringToVector3(skindata.modelrotation), UT_Helper.ParseStringToVector3(skindata.modelscale));

                //记得改层
                var childTransforms = prefab.GetComponentsInChildren<Transform>();
                for (int j = 0; j < childTransforms.Length; j++)
                {
                    // GetComponentsInChildren returns the root and its active descendants, so the
                    // whole loaded model moves to layer 8.
                    childTransforms[j].gameObject.layer = 8;
                }
            }
        }
        #endregion

        #region PartCustomArea
        tranCustomerNode = GameObject.Find("MainSceneRootCar/Map01_Customer").transform;
        var lvData = MainLevelTemplate.Tem(ClientApp.CurrentMainLevelID);

        //需要站台展示顾客们
        var startLeveldata = LevelTemplate.Tem(System.Convert.ToInt32(lvData.slevelstart) + ClientApp.CurrentSmallLevelIndex);
        CreateCustomerStand(startLeveldata.customermodel, Vector3.zero);

        // Counts the small levels left, including the current one. With slevelstart 10, slevelend
        // 14 and index 3 it gives 2, so level 14's customer also stands at x 0.3. With index 4 it
        // gives 1, and only one customer shows.
        if (System.Convert.ToInt32(lvData.slevelend) - System.Convert.ToInt32(lvData.slevelstart) + 1 - ClientApp.CurrentSmallLevelIndex >= 2)
        {
            //第二位置顾客也站台展示
            var secondStayData = LevelTemplate.Tem(System.Convert.ToInt32(lvData.slevelstart) + ClientApp.CurrentSmallLevelIndex + 1);
            CreateCustomerStand(secondStayData.customermodel, new Vector3(0.3f, 0, 0));
        }
        #endregion

        //如果有刚刚制作获得的皮肤，则赋值
        string lastlyInfo = GameData.GetLastlyGetAndUseNotShowSkinID();
        if (!string.IsNullOrEmpty(lastlyInfo))
        {
            // The stored value is expected in the form mainSkinKey|skinInfoID; a value with fewer
            // than two parts makes infos[1] throw.
            string[] infos = lastlyInfo.Split('|');
            GameData.SetUseCarSkin(infos[0], infos[1]);
            SetNewSkin(infos[0], infos[1]);
            // Clearing the record makes this pending skin apply only on the first start after it
            // was set.
            GameData.SetLastlyGetAndUseNotShowSkinID(string.Empty, string.Empty);
        }

    }

    /// <summary>
    /// 切换皮肤
    /// </summary>
    /// <param name="mainSkinID"></param>
    /// <param name="skinInfoID"></param>
    public void SetNewSkin(string mainSkinID, string skinInfoID)
    {
        if (!allMainSkinTransformNode.ContainsKey(mainSkinID))
        {
            Debug.Log("未找到皮肤节点!");
            return;
        }
        //先删除可能的prefab
        while (allMainSkinTransformNode[mainSkinID].childCount > 0)
        {
            DestroyImmediate(allMainSkinTransformNode[mainSkinID].GetChild(0).gameObject);
        }

        var skindata = SkinInfo.Tem(skinInfoID);
        Vector3 defaultScale = UT_Helper.ParseStringToVector3(skindata.modelscale);
        // The model loads at scale 0.6 rather than its configured scale; the branch below then
        // either tweens from 0.6 or snaps it to defaultScale.
        var skinModelGo = ResourcesManage.LoadPrefab(skindata.skinmodel, allMainSkinTransformNode[mainSkinID], UT_Helper.ParseStringToVector3(skindata.modelpos), UT_Helper.ParseStringToVector3(skindata.modelrotation), new Vector3(0.6f, 0.6f, 0.6f));

        //记得改层
        var childTransforms = skinModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < childTransforms.Length; i++)
        {
            childTransforms[i].gameObject.layer = 8;
        }

        if (CarMainSkin.Tem(mainSkinID).isshowchangeeffect == 1)
        {
            // With defaultScale (1,1,1), the model grows toward (1.3,1.3,1.3) over 0.3 s, then
            // eases back to (1,1,1) with an OutBack overshoot.
            skinModelGo.transform.DOScale(new Vector3(defaultScale.x + 0.3f, defaultScale.y + 0.3f, defaultScale.z + 0.3f), 0.3f)
                .OnComplete(() =>
                {
                    skinModelGo.transform.DOScale(defaultScale, 0.3f).SetEase(Ease.OutBack);
                });
        }
        else
        {
            skinModelGo.transform.localScale = defaultScale;
        }
        GameObject confetti = ResourcesManage.LoadPrefab("Particles/lahua/Confetti", SceneConstant.EffectContainer.transform, new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0), 2.8f * Vector3.one);
        confetti.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
    }

    /// <summary>
    /// 创建顾客走进来
    /// </summary>
    /// <param name="customerName"></param>
    /// <param name="startPos"></param>
    /// <param name="stayPos"></param>
    /// <param name="endPos"></param>
    public void CreateCustomerEnter(string customerName, Vector3 startPos, Vector3 stayPos, Vector3 endPos)
    {
        // The new customer replaces any reference already held in customerController; it starts at
        // startPos with no rotation.
        customerController = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + customerName,
         tranCustomerNode, startPos, Vector3.zero, new Vector3(0.61f, 0.61f, 0.61f));
        customerController.SetData(startPos, stayPos, endPos);
    }

    /// <summary>
    /// 创建站着的顾客们
    /// </summary>
    /// <param name="customerName"></param>
    /// <param name="standPos"></param>
    public void CreateCustomerStand(string customerName, Vector3 standPos)
    {
        // Standing customers face -60 degrees on y and are not stored, so nothing here tracks them
        // afterwards.
        ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + customerName,
           tranCustomerNode, standPos, new Vector3(0, -60, 0), new Vector3(0.61f, 0.61f, 0.61f));
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

}
