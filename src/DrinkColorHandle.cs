/*
 * Turns one colour ingredient into a pressable 3D button: it loads a raised and a pressed model
 * from the template's folder and swaps them on press and release. A short press fires
 * ModelButtonClickCallback on release; holding past the game controller's createKeyPointWaitTime
 * fires ModelButtonPressCallback every physics step until release; ModelButtonPointerUpCallback
 * fires on every release. Each callback receives the slot index given at creation.
 */
using UnityEngine;

//奶茶DIY 单色块处理逻辑
public class DrinkColorHandle : MonoBehaviour
{
    //group 添加一个含量模型
    [HideInInspector]
    public int drinkColorID;

    private string drinkColorName;

    private int drinkColorIndex;

    public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonClickCallback;
    public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonPressCallback;
    public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonPointerUpCallback;

    //buttonUpGo 添加色料button点击模型
    private GameObject buttonUpGo;
    //buttonDownGo 添加色料button按下模型
    private GameObject buttonDownGo;

    private float m_kDownStartTime;
    private float m_kDownEndTime;
    private bool m_kIsDown;
    private bool m_kIsLongPress;
    private float timeSpace;

    /// <summary>
    /// group 按照唯一ID创建单品模型
    /// </summary>
    /// <param name="id"></param>
    public void CreateDrinkColorModel(int id,int index)
    {
        drinkColorID = id;
        drinkColorName = DrinkColorTemplate.Tem(id).selectdrinkbtn;
        drinkColorIndex = index;

        while (transform.childCount > 0)
        {
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }

        string resourcesPath = string.Empty;
        // Types "1" to "3" pick the prefab folder; any other value leaves resourcesPath empty.
        switch (DrinkColorTemplate.Tem(id).resourcestype)
        {
            case "1":
                resourcesPath = "Ting/Prefabs/danjuan/" + drinkColorName;
                break;
            case "2":
                resourcesPath = "Zb_Ting/Prefabs/" + drinkColorName;
                break;
            case "3":
                resourcesPath = "Cf_Ting/Prefabs/chuliao/" + drinkColorName;
                break;
        }

        while (transform.childCount > 0)
        {
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }

        buttonUpGo = ResourcesManage.LoadPrefab(resourcesPath +"01", transform, Vector3.zero, Vector3.zero, new Vector3(1, 1, 1));

        Transform[] buttonUpTransform = buttonUpGo.GetComponentsInChildren<Transform>();

        // Every part goes on layer 8, the same layer DanTongHandle uses for cup models.
        for (int i = 0; i < buttonUpTransform.Length; i++)
        {
            buttonUpTransform[i].gameObject.layer = 8;
        }

        // The pressed model is squashed to 0.35 of its height.
        buttonDownGo = ResourcesManage.LoadPrefab(resourcesPath + "02", transform, Vector3.zero, Vector3.zero, new Vector3(1, 0.35f, 1));

        Transform[] buttonDownTransform = buttonDownGo.GetComponentsInChildren<Transform>();

        for (int i = 0; i < buttonDownTransform.Length; i++)
        {
            buttonDownTransform[i].gameObject.layer = 8;
        }

        GetComponent<BoxCollider>().enabled = true;
    }

    private void FixedUpdate()
    {
        // The check runs every fixed step while held, so once past the wait the press callback
        // repeats at the physics rate rather than once.
        if (m_kIsDown && (Time.realtimeSinceStartup - m_kDownStartTime) >= ClientApp.GetInstance().m_kGameControler.createKeyPointWaitTime)
        {
            // Marking the long press stops the release from also counting as a click.
            m_kIsLongPress = true;
            if (ModelButtonPressCallback != null)
            {
                ModelButtonPressCallback(drinkColorIndex);
            }
        }
    }

    public void ResetData()
    {
        drinkColorID = 0;
        while (transform.childCount > 0)
        {
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }
        // With the collider off, OnMouseDown and OnMouseUp stop for this slot until a model is
        // created again.
        GetComponent<BoxCollider>().enabled = false;
        UT_Helper.SetActive(this.gameObject, false);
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

        if (m_kIsDown && (!m_kIsLongPress))
        {
            if (ModelButtonClickCallback != null)
            {
                ModelButtonClickCallback(drinkColorIndex);
            }
        }
        // Sent for both clicks and long presses, so listeners can end a hold.
        if (ModelButtonPointerUpCallback != null)
        {
            ModelButtonPointerUpCallback(drinkColorIndex);
        }

        m_kIsDown = false;
    }

    private void SetButtonModelState(bool isDown)
    {
        UT_Helper.SetActive(buttonUpGo, !isDown);
        UT_Helper.SetActive(buttonDownGo, isDown);
    }

    /// <summary>
    /// Clears press state and shows the raised model, so FixedUpdate stops firing for a press cut
    /// off before its release.
    /// </summary>
    public void ResetHandleData()
    {
        m_kDownStartTime = 0;
        m_kDownEndTime = 0;
        m_kIsDown = false;
        m_kIsLongPress = false;

        SetButtonModelState(false);
    }
}
