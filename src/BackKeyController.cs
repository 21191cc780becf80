/*
 * Fires ViewController's back handler once per Escape press, latching while the key is held and
 * resetting on release.
 */
using UnityEngine;
public class BackKeyController : MonoBehaviour
{
    bool lockEscape = false;
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            if (!lockEscape)
            {
                lockEscape = true;
                ViewController.GetInstance().OnBackKey();

            }
        }
        else
        {
            lockEscape = false;
        }
    }
}
