/*
 * Holds one cup slot: it loads the cup prefab named by a tube template, puts it on layer 8 with
 * the drink hidden, and reports a click on its collider by slot index. SetCupInfo must run before
 * CreateCupModel, which builds the prefab path from the stored resource name; ResetData undoes
 * both.
 */
using UnityEngine;

//奶茶DIY 单桶处理逻辑
public class DanTongHandle : MonoBehaviour
{
    //group 添加一个杯子模型
    [HideInInspector]
    public GameObject danTongGo;
    [HideInInspector]
    public int danTongID;
    [HideInInspector]
    public CreamCoffeeCupModel currentCoffeeCup;

    private string danTongName;

    private int danTongIndex;
    public delegate void DanTongButtonHandleCallback(int index);
    public DanTongButtonHandleCallback DanTongButtonClickCallback;

    private bool m_kIsDown = false;
    public void SetCupInfo(int id, int index)
    {
        danTongID = id;
        TubeTemplate danTongTemplate = TubeTemplate.Tem(danTongID);
        danTongName = danTongTemplate.resources;

        danTongIndex = index;
    }

    public void CreateCupModel()
    {
        // DestroyImmediate removes the child at once, so childCount drops and the loop ends;
        // Destroy defers removal and would keep this loop running.
        while (transform.childCount > 0)
        {
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }

        CreamCoffeeCupModel coffeeCup = ResourcesManage.LoadPrefab<CreamCoffeeCupModel>("Cf_Ting/Prefabs/beizhi/" + danTongName, transform, Vector3.zero, Vector3.zero, new Vector3(0.3f, 0.3f, 0.3f));

        Transform[] coffeeCupModelAllChilds = coffeeCup.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < coffeeCupModelAllChilds.Length; i++)
        {
            coffeeCupModelAllChilds[i].gameObject.layer = 8;
        }
        coffeeCup.ShowOrHideDrink(false);

        currentCoffeeCup = coffeeCup;
        danTongGo = coffeeCup.gameObject;

        // The collider is enabled only while a model is shown, so clicks reach OnMouseUp just
        // then.
        GetComponent<BoxCollider>().enabled = true;
    }

    public void ResetData()
    {
        danTongID = 0;
        while (transform.childCount > 0)
        {
            GameObject.DestroyImmediate(transform.GetChild(0).gameObject);
        }
        GetComponent<BoxCollider>().enabled = false;
        UT_Helper.SetActive(this.gameObject, false);
    }

    private void OnMouseDown()
    {
        m_kIsDown = true;
    }
    private void OnMouseUp()
    {
        // Unity calls OnMouseUp even if the pointer has left the collider, so any press that began
        // here reports a click.
        if (m_kIsDown)
        {
            if (DanTongButtonClickCallback != null)
            {
                DanTongButtonClickCallback(danTongIndex);
            }
        }
        m_kIsDown = false;
    }
}
