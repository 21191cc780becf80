using UnityEngine;

/// <summary>
/// This localization script should be placed next to an Image.
/// It will make sure that the Image's sprite is localized.
/// </summary>

[ExecuteInEditMode]
public class UGUILocalization : MonoBehaviour
{
    public string key;	// Localization key for the sprite name

    /// <summary>
    /// On first activation OnEnable runs before Start, so this flag stops it from localizing twice.
    /// </summary>
    bool mStarted = false;

    /// <summary>
    /// Localize the widget on enable, but only if it has been started already.
    /// </summary>

    void OnEnable() { if (mStarted) OnLocalize(); }

    /// <summary>
    /// Localize the widget on start.
    /// </summary>

    void Start() { mStarted = true; OnLocalize();  }

    /// <summary>
    /// Force-localize the widget.
    /// </summary>

    void OnLocalize()
    {
        // If we still don't have a key, leave the value as blank
        if (string.IsNullOrEmpty(key)) return;

        // The localized string is the sprite name looked up in the Game atlas.
        string val = Common.GetString(key);

        if (val != null) value = val;
        else
        {
            Debug.LogError("====> " + key + " <==== does not exist.");
        }
    }

    public string value
    {
        set
        {
            // An empty name leaves the current sprite as it is.
            if(!string.IsNullOrEmpty(value))
            {
                
                    UnityEngine.UI.Image img = GetComponent<UnityEngine.UI.Image>();
                    if (img != null)
                    {
                        img.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, value);
                        // Localized images can differ in size, so the rect is resized to the
                        // sprite's pixel size.
                        img.SetNativeSize();
                    }
                }
            }
    }
}
