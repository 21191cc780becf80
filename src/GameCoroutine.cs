using UnityEngine;
using DG.Tweening;

/// <summary>
/// Declares no behaviour of its own; Start and Update are empty.
/// </summary>
public class GameCoroutine : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {




    }

    // Update is called once per frame
    void Update()
    {

    }
}
