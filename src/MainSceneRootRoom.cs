/*
 * Builds the room scene's skin models when the scene starts and lets other code swap them or spawn
 * a walking customer. OnStart maps each RoomMainSkin key to a scene node found by path and
 * replaces the node's children with the skin GameData lists as in use. It then caches the customer
 * parent node. SetNewSkin and CreateCustomerEnter depend on that state, so they only work after
 * OnStart has run.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class MainSceneRootRoom : SingleMono<MainSceneRootRoom>
{
    [HideInInspector]
    public CustomerController customerController;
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
        // Dictionary.Add throws on a repeated key, so the map is emptied before refilling;
        // duplicate keys in RoomMainSkin would still throw.
        allMainSkinTransformNode.Clear();
        var cfg = RoomMainSkin.Lis();
        //记录主题皮肤节点
        for (int i = 0; i < cfg.Count; i++)
        {
            var data = cfg[i];

            GameObject skinTransformGameobj = GameObject.Find(data.skinpath);
            if (skinTransformGameobj == null)
            {
                Debug.Log("皮肤节点未找到！");
                continue;
            }

            allMainSkinTransformNode.Add(data.key, skinTransformGameobj.transform);

            //获得对应主皮肤的节点，查看当前使用的皮肤
            if (GameData.GetUseRoomSkin(data.key) != -1)
            {
                //先删除可能的prefab
                while (skinTransformGameobj.transform.childCount > 0)
                {
                    // DestroyImmediate empties the node at once; a deferred Destroy would leave
                    // childCount unchanged and the loop would never end.
                    DestroyImmediate(skinTransformGameobj.transform.GetChild(0).gameObject);
                }
                // Only reached when the stored skin is not -1; otherwise the node keeps its
                // existing children.
                var skindata = SkinInfo.Tem(GameData.GetUseRoomSkin(data.key));
                GameObject prefab = ResourcesManage.LoadPrefab(skindata.skinmodel, skinTransformGameobj.transform, UT_Helper.ParseStringToVector3(skindata.modelpos), UT_Helper.ParseStringToVector3(skindata.modelrotation), UT_Helper.ParseStringToVector3(skindata.modelscale));

                //记得改层
                var childTransforms = prefab.GetComponentsInChildren<Transform>();
                for(int j=0;j<childTransforms.Length;j++)
                {
                    // Every active transform of the model, root included, is set to layer 8.
                    childTransforms[j].gameObject.layer = 8;
                }
            }
        }
        #endregion

        #region PartCustomArea
        // Find returns null for a missing or inactive object, and .transform would then throw,
        // stopping OnStart here.
        tranCustomerNode = GameObject.Find("MainSceneRootRoom/Map01_Customer").transform;
        #endregion
        
    }

    /// <summary>
    /// 切换皮肤
    /// </summary>
    /// <param name="mainSkinID"></param>
    /// <param name="skinInfoID"></param>
    public void SetNewSkin(string mainSkinID, string skinInfoID)
    {
        // Keys whose node OnStart did not find are rejected here with a log and no change.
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
        // Unlike the car scene, the model loads straight at its configured scale, so the grow
        // tween below starts from defaultScale.
        var skinModelGo = ResourcesManage.LoadPrefab(skindata.skinmodel, allMainSkinTransformNode[mainSkinID], UT_Helper.ParseStringToVector3(skindata.modelpos), UT_Helper.ParseStringToVector3(skindata.modelrotation), defaultScale);

        //记得改层
        var childTransforms = skinModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < childTransforms.Length; i++)
        {
            childTransforms[i].gameObject.layer = 8;
        }

        if (RoomMainSkin.Tem(mainSkinID).isshowchangeeffect == 1)
        {
            // Adds 0.3 to each axis over 0.3 s, so a scale of 0.5 becomes 0.8, then eases back
            // with OutBack over another 0.3 s.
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
        // Confetti plays on every swap, whatever isshowchangeeffect says.
        GameObject confetti = ResourcesManage.LoadPrefab("Particles/lahua/Confetti", SceneConstant.EffectContainer.transform, new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0), 2.8f*Vector3.one);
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
        // Room customers load at scale 1.1 and overwrite whatever customerController held before.
        customerController = ResourcesManage.LoadPrefab<CustomerController>("Ting/Prefabs/role/" + customerName,
         tranCustomerNode, startPos, Vector3.zero, new Vector3(1.1f, 1.1f, 1.1f));
        customerController.SetData(startPos, stayPos, endPos);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
}
