/*
 * Shows one TangLi model as a clickable slot. CreateTangLiModel looks up the SugarTemplate entry
 * and picks a prefab folder by its resourcestype. It replaces any child with the model loaded at
 * scale 0.38, puts every model transform on layer 8 and enables the BoxCollider so clicks arrive.
 * ResetData clears the model, disables the collider and hides the slot, and a click reports the
 * index given at creation.
 */
using UnityEngine;

public class TangLiHandle : MonoBehaviour {

    [HideInInspector]
    public int tangLiID = 0;

    GameObject tangLiGo = null;

    public TangLiButtonHandleCallback TangLiButtonClickCallback;

    private string tangLiName;
    private int tangLiIndex;

    private bool m_kIsDown = false;

    public void CreateTangLiModel(int id, int index)
    {
        tangLiID = id;
        tangLiName = SugarTemplate.Tem(id).tangwanResources;
        tangLiIndex = index;

        string resPath = string.Empty;

        switch (SugarTemplate.Tem(id).resourcestype)
        {
            case "1":
                resPath = "Ting/Prefabs/beizi/" + tangLiName;
                break;
            case "2":
                resPath = "Zb_Ting/Prefabs/beizi/" + tangLiName;
                break;
            case "3":
                resPath = "Cf_Ting/Prefabs/wan/" + tangLiName;
                break;
        }

        // DestroyImmediate removes the child at once so childCount drops; the deferred Destroy
        // would leave childCount unchanged and this loop would never end.
        while (transform.childCount > 0)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }

        tangLiGo = ResourcesManage.LoadPrefab(resPath, transform, Vector3.zero, Vector3.zero, new Vector3(0.38f, 0.38f, 0.38f));

        var modelTransforms = tangLiGo.GetComponentsInChildren<Transform>();

        for (int i = 0; i < modelTransforms.Length; i++)
        {
            modelTransforms[i].gameObject.layer = 8;
        }

        transform.GetComponent<BoxCollider>().enabled = true;
    }

    public void ResetData()
    {
        tangLiID = 0;

        while(transform.childCount > 0)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }

        transform.GetComponent<BoxCollider>().enabled = false;

        UT_Helper.SetActive(gameObject, false);
    }

    private void OnMouseDown()
    {
        m_kIsDown = true;
    }

    private void OnMouseUp()
    {
        if (m_kIsDown)
        {
            if (TangLiButtonClickCallback != null)
            {
                TangLiButtonClickCallback(tangLiIndex);
            }
        }
        m_kIsDown = false;
    }

    public delegate void TangLiButtonHandleCallback(int index);
}
