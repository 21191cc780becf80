/*
 * Turns mouse presses on this object's collider into three parameterless callbacks. Holding past
 * the ClientApp game controller's createKeyPointWaitTime, in real time, makes ButtonPressCallback
 * fire every frame until release; releasing sooner fires ButtonClickCallback instead.
 * ButtonPointerUpCallback fires on every mouse-up after the click check, and OnMouseDown resets
 * the long-press flag for each new press.
 */
using UnityEngine;

public class ModelHandle : MonoBehaviour
{
    public ModelHandleCallback ButtonClickCallback;
    public ModelHandleCallback ButtonPressCallback;
    public ModelHandleCallback ButtonPointerUpCallback;

    private float m_kDownStartTime = 0;
    private float m_kDownEndTime = 0;
    private bool m_kIsDown = false;
    private bool m_kIsLongPress = false;

    private void Start()
    {
    }

    private void Update()
    {
        if (m_kIsDown)
        {
            if (Time.realtimeSinceStartup - m_kDownStartTime >= SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime)
            {
                m_kIsLongPress = true;
                if (ButtonPressCallback != null)
                {
                    ButtonPressCallback();
                }
            }
        }
    }

    private void OnMouseDown()
    {
        m_kDownStartTime = Time.realtimeSinceStartup;
        m_kIsDown = true;
        m_kIsLongPress = false;
    }

    private void OnMouseUp()
    {
        m_kDownEndTime = Time.realtimeSinceStartup;
        if (m_kIsDown)
        {
            if (!m_kIsLongPress)
            {
                if (ButtonClickCallback != null)
                {
                    ButtonClickCallback();
                }
            }
        }
        if (ButtonPointerUpCallback != null)
        {
            ButtonPointerUpCallback();
        }
        m_kIsDown = false;
    }

    public delegate void ModelHandleCallback();
}
