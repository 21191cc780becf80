/*
 * Builds a 3D button from a ColorTemplate entry as a pair of up and down models. Mouse input on
 * its collider becomes click, long-press and release callbacks that carry the button's index.
 * CreateIceCreamButton must run first so the models and the collider exist. ResetData tears the
 * button down, and ResetHandleData clears an interrupted press.
 */
using UnityEngine;

public class CreateIceCreamHandle : MonoBehaviour
{

    [HideInInspector]
    public int iceCreamID;

    [HideInInspector]
    public Material iceCreamMaterial;

    GameObject buttonUpGo;
    GameObject buttonDownGo;

    string buttonSimpleName;

    int iceCreamIndex;

    public void CreateIceCreamButton(int id, int levelType,int index)
    {
        iceCreamID = id;
        iceCreamIndex = index;

        buttonSimpleName = ColorTemplate.Tem(id).buttonResources;

        string path = string.Empty;

        //原料材质球的区分
        switch (ColorTemplate.Tem(id).resourcestype)
        {
            // resourcestype picks the prefab folder and the material folder; types 1 and 3 share
            // the prefab folder but load materials from different folders. Any other value leaves
            // path empty and iceCreamMaterial as it was.
            case "1":
                path = "Ting/Prefabs/chuliao/" + buttonSimpleName;

                iceCreamMaterial = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(id).resources);

                break;
            case "2":
                path = "Zb_Ting/Prefabs/chuliao/" + buttonSimpleName;

                iceCreamMaterial = Resources.Load<Material>("Zb_Ting/Materials/naiyou/" + ColorTemplate.Tem(id).resources);

                break;
            case "3":
                path = "Ting/Prefabs/chuliao/" + buttonSimpleName;

                iceCreamMaterial = Resources.Load<Material>("Cf_Ting/Materials/naiyou/" + ColorTemplate.Tem(id).resources);

                break;
        }

        // DestroyImmediate removes each child at once, so childCount drops and the loop ends; a
        // deferred Destroy would leave the count unchanged inside this loop.
        while (transform.childCount > 0)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }

        buttonUpGo = ResourcesManage.LoadPrefab(path + "01", transform, Vector3.zero, Vector3.zero, new Vector3(0.38f, 0.38f, 0.38f));

        // GetComponentsInChildren includes the root, so every object of both models goes on layer
        // 8.
        Transform[] transAll = buttonUpGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transAll.Length; i++)
        {
            transAll[i].gameObject.layer = 8;
        }

        buttonDownGo = ResourcesManage.LoadPrefab(path + "02", transform, Vector3.zero, Vector3.zero, new Vector3(0.38f, 0.38f, 0.38f));

        Transform[] transAllDownGo = buttonDownGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transAllDownGo.Length; i++)
        {
            transAllDownGo[i].gameObject.layer = 8;
        }
        // The collider is what receives OnMouseDown and OnMouseUp; ResetData disables it again.
        GetComponent<BoxCollider>().enabled = true;
        SetButtonModelState(false);
    }

    public void ResetData()
    {
        // Only the id, the models and the collider are cleared, and the object is deactivated;
        // iceCreamMaterial and the callbacks are kept.
        iceCreamID = 0;
        while (transform.childCount > 0)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }

        GetComponent<BoxCollider>().enabled = false;
        UT_Helper.SetActive(gameObject, false);
    }



    #region 长按操作逻辑

    public delegate void ModelButtonHandleCallback(int index);
    public ModelButtonHandleCallback ModelButtonClickCallback;
    public ModelButtonHandleCallback ModelButtonPressCallback;
    public ModelButtonHandleCallback ModelButtonPointerUpCallback;

    private float m_kDownStartTime;
    private float m_kDownEndTime;
    private bool m_kIsDown;
    private bool m_kIsLongPress;

    /// <summary>
    /// Once the button has been held for createKeyPointWaitTime seconds of real time, the press
    /// callback fires on every fixed step until release, and that release no longer counts as a
    /// click.
    /// </summary>
    private void FixedUpdate()
    {
        if (m_kIsDown && Time.realtimeSinceStartup - m_kDownStartTime >= SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime)
        {
            m_kIsLongPress = true;
            if (ModelButtonPressCallback != null)
            {
                ModelButtonPressCallback(iceCreamIndex);
            }
        }
    }


    private void OnMouseDown()
    {
        SetButtonModelState(true);

        m_kDownStartTime = Time.realtimeSinceStartup;
        m_kIsDown = true;
        m_kIsLongPress = false;
    }
    private void OnMouseUp()
    {
        SetButtonModelState(false);

        m_kDownEndTime = Time.realtimeSinceStartup;
        // A click is reported only for a short press; the pointer-up callback fires on every
        // release, after any click.
        if (m_kIsDown && !m_kIsLongPress)
        {
            if (ModelButtonClickCallback != null)
            {
                ModelButtonClickCallback(iceCreamIndex);
            }
        }
        if (ModelButtonPointerUpCallback != null)
        {
            ModelButtonPointerUpCallback(iceCreamIndex);
        }
        m_kIsDown = false;
    }



    void SetButtonModelState(bool isDown)
    {
        UT_Helper.SetActive(buttonUpGo, !isDown);
        UT_Helper.SetActive(buttonDownGo, isDown);
    }

    /// <summary>
    /// Clears a press in progress so FixedUpdate stops firing, and shows the up model.
    /// </summary>
    public void ResetHandleData()
    {
       
        m_kDownStartTime = 0;
        m_kDownEndTime = 0;
        m_kIsDown = false;
        m_kIsLongPress = false;

        SetButtonModelState(false);
    }



    #endregion
}
