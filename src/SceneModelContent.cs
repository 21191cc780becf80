/*
 * Adjusts the scene model when it starts, based on saved game data.
 */
using UnityEngine;

public class SceneModelContent : SingleMono<SceneModelContent>
{
    public Transform tranHandleTable;
    public Transform tranBgContent;

    protected override void OnStart()
    {
        base.OnStart();
        // Until the guide level is finished, the content is shown at half size with the handle
        // table centered.
        if (!GameData.GetGuideLevelFinish())
        {
            transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            tranHandleTable.localPosition = Vector3.zero;
        }
        // A result of -1 means no skin is in use for "103"; any other value picks a SkinInfo
        // entry.
        if(GameData.GetUseCarSkin("103")!=-1)
        {
            while (tranBgContent.childCount > 0)
            {
                // DestroyImmediate drops childCount at once; deferred Destroy would leave it
                // unchanged and the loop would never end.
                DestroyImmediate(tranBgContent.GetChild(0).gameObject);
            }
            SkinInfo model = SkinInfo.Tem(GameData.GetUseCarSkin("103"));
            GameObject bgModel=ResourcesManage.LoadPrefab(model.skinmodel, tranBgContent, UT_Helper.ParseStringToVector3(model.modelpos), UT_Helper.ParseStringToVector3(model.modelrotation), UT_Helper.ParseStringToVector3(model.modelscale));
            // GetComponentsInChildren also returns the root's own Transform, so the whole model,
            // root included, goes to layer 8.
            Transform[] children = bgModel.GetComponentsInChildren<Transform>();
            for (int i = 0; i < children.Length; i++)
            {
                children[i].gameObject.layer = 8;
            }
        }

    }
}
