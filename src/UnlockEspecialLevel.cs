/*
 * Holds references to an icon container, a name label and a collect button, and registers
 * CollectCallback on the button at Start.
 */
#pragma warning disable 108,114
using UnityEngine;
using UnityEngine.UI;

public class UnlockEspecialLevel : MonoBehaviour
{
    public Transform tranIconContent;
    public Text textIconName;
    public Button buttonCollect;

    void Start()
    {
        buttonCollect.onClick.AddListener(CollectCallback);
    }

    void CollectCallback()
    {
        
    }
}
