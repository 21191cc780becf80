using UnityEngine;

/// <summary>
/// UI sprites by atlas and name, loaded from Resources/Atlas/&lt;atlas&gt;/&lt;name&gt;.
/// </summary>
public static class UGUIAtlas
{
    public enum AtlasType
    {
        Game,
        Icon
    }

    public static Sprite GetSprite(AtlasType atlas, string name)
    {
        return ResourcesManage.LoadSprite("Atlas/" + atlas + "/" + name);
    }
}
