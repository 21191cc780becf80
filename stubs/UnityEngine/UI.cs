// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems): UI components that hold their state.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// UI components here only hold the values set on them: nothing is drawn, laid out or clicked.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = new Color(1, 1, 1, 1);

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = System.Math.Clamp(value, 0f, 1f); }
        }

        /// <summary>
        /// Does nothing here, while Unity resizes the image's rect to its sprite's native size.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public class Text : MaskableGraphic
    {
        const int FontSize = 14;
        [SerializeField] string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        /// <summary>Number of lines times the font size.</summary>
        public float preferredHeight => m_Text.Length == 0 ? 0f : m_Text.Split('\n').Length * FontSize;
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
        }

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }

    public class ScrollRect : UIBehaviour
    {
    }

    public class ContentSizeFitter : UIBehaviour
    {
        [SerializeField] FitMode m_HorizontalFit;
        [SerializeField] FitMode m_VerticalFit;

        public FitMode horizontalFit
        {
            get { return m_HorizontalFit; }
            set { m_HorizontalFit = value; }
        }

        public FitMode verticalFit
        {
            get { return m_VerticalFit; }
            set { m_VerticalFit = value; }
        }

        public enum FitMode
        {
            Unconstrained,
            MinSize,
            PreferredSize,
        }
    }

    public class LayoutRebuilder
    {
        /// <summary>
        /// Empty here, while Unity recomputes the layout under layoutRoot at once.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }

    public static class LayoutUtility
    {
        /// <summary>The rect's size on the axis (0 = x, 1 = y); there is no layout pass.</summary>
        public static float GetMinSize(RectTransform rect, int axis)
        {
            return axis == 0 ? rect.sizeDelta.x : rect.sizeDelta.y;
        }

        public static float GetPreferredSize(RectTransform rect, int axis)
        {
            return axis == 0 ? rect.sizeDelta.x : rect.sizeDelta.y;
        }
    }
}
