/*
 * Reports mouse presses on this object's collider through three callbacks, each passed colorType
 * so one handler can serve several objects. Once held for 0.1 s of real time,
 * ModelButtonPressCallback fires every frame until release; releasing earlier fires
 * ModelButtonClickCallback. ModelButtonPointerUpCallback fires on every mouse-up after that check,
 * and the down state is then cleared.
 */
using UnityEngine;

public class GameobjectPressHandle : MonoBehaviour
{
    [HideInInspector]
    public int colorType = 0;

    public ModelButtonHandleCallback ModelButtonClickCallback;
    public ModelButtonHandleCallback ModelButtonPressCallback;
    public ModelButtonHandleCallback ModelButtonPointerUpCallback;

    private float m_kDownStartTime = 0;
    private float m_kDownEndTime = 0;
    private bool m_kIsDown = false;
    private bool m_kIsLongPress = false;

    private void Update()
    {
        if (m_kIsDown)
        {
            if (Time.realtimeSinceStartup - m_kDownStartTime >= 0.1f)
            {
                m_kIsLongPress = true;
                if (ModelButtonPressCallback != null)
                {
                    ModelButtonPressCallback(colorType);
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
                if (ModelButtonClickCallback != null)
                {
                    ModelButtonClickCallback(colorType);
                }
            }
        }
        if (ModelButtonPointerUpCallback != null)
        {
            ModelButtonPointerUpCallback(colorType);
        }
        m_kIsDown = false;
    }

    public delegate void ModelButtonHandleCallback(int index);
}
