/*
 * Displays an ice cream sprite in a UI Image. One SetIcecreamIcon overload loads the sprite from
 * the Icon atlas. The other loads it from the Game atlas, can dim the image, and arms a reveal
 * burst that Start plays once. LightIconImage undoes the dimming and is the call a parent such as
 * CommonCategory makes after the reveal.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 冰淇凌icon，主要用于个人信息界面和图鉴界面
/// </summary>
public class CommonIcecreamIcon : MonoBehaviour
{
    public Image imageIcon;
    /// <summary>
    /// Only the three-argument SetIcecreamIcon sets this flag, and it must be set before Start runs
    /// for the burst to play.
    /// </summary>
    bool isDelayedShowCollect = false;

    void Start()
    {
        if (isDelayedShowCollect)
        {
            // 显示解锁效果
            GameObject go = ResourcesManage.LoadPrefab("Particles/baokai/xx", transform,
                new Vector3(0, 70, 0), Vector3.zero, new Vector3(320, 320, 320));
            ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();
            if (ps != null && ps.Length > 0)
            {
                for (int j = 0; j < ps.Length; j++)
                {
                    ps[j].GetComponent<Renderer>().sortingOrder = 4;
                }
            }
            go.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
            // 播放音效
            Common.PlaySoundEffect("Common:bing");
        }
    }

    /// <summary>
    /// 设置普通的图标，ICOn加载
    /// </summary>
    /// <param name="iconName"></param>
    public void SetIcecreamIcon(string iconName)
    {
        imageIcon.sprite = UGUIAtlas.GetSprite(
            UGUIAtlas.AtlasType.Icon, iconName);
    }

    /// <summary>
    /// 设置图片，静态图片 从Game加载
    /// </summary>
    /// <param name="iconName"></param>
    /// <param name="isUnlocked">是否解锁</param>
    public void SetIcecreamIcon(string iconName, bool isUnlocked, bool isDelayedShowCollect)
    {
        this.isDelayedShowCollect = isDelayedShowCollect;
        imageIcon.sprite = UGUIAtlas.GetSprite(
            UGUIAtlas.AtlasType.Game, iconName);
        if (!isUnlocked)
        {
            // A locked icon becomes a black silhouette at alpha 150/255 ≈ 0.59. An unlocked call
            // leaves the current colour as it is.
            imageIcon.color = new Color(0, 0, 0, 150f/255);
        }
    }

    /// <summary>
    /// 将Iamge的颜色设置为正常的颜色
    /// </summary>
    public void LightIconImage()
    {
        // Opaque white, so the sprite shows in its own colours.
        imageIcon.color = new Color(1, 1, 1, 1);
    }
}
