/*
 * Stops this cream point from accepting TangLi once a collider tagged DanTong enters its trigger.
 */
using UnityEngine;

public class KeyPoint : MonoBehaviour
{
    [HideInInspector]
    public bool isCanAddTangLi = true;

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "DanTong")
        {
            isCanAddTangLi = false;
        }
    }
}
