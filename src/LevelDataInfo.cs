/*
 * Serializable data classes for one level's layout: LevelDataInfo gathers ID lists, placed points,
 * per-slot topping and insert lists, and colour-range records, while the smaller classes each
 * describe one entry. No type here declares a method, so the classes only carry values between
 * whatever loads them and whatever uses them. Positions, rotations and scales are stored as
 * strings, not Unity vectors, so the reader must parse them. Every list starts empty rather than
 * null.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class LevelDataInfo
{
    public int levelID;     //关卡编号

    public int levelType;

    public string mainMapName;

    public string sceneLightName;

    [SerializeField]
    public List<string> allKeyPointList = new List<string>();
    [SerializeField]
    public List<PointInfo> allPointList = new List<PointInfo>();


    public float anglePerPoint;

    public float heightPerPoint;

    public float iceCreamRadius;

    [SerializeField]
    public List<int> danTongList = new List<int>();
    [SerializeField]
    public List<int> drinkColorList = new List<int>();
    [SerializeField]
    public List<int> icecreamList = new List<int>();
    [SerializeField]
    public List<int> tangLiList = new List<int>();

    /// <summary>
    /// Slots are separate numbered fields from 01 to 06 rather than one indexed collection, so code
    /// addressing a slot must name the matching field, and a new slot needs a new field.
    /// </summary>
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo01 = new List<TangLiInfo>();
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo02 = new List<TangLiInfo>();
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo03 = new List<TangLiInfo>();
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo04 = new List<TangLiInfo>();
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo05 = new List<TangLiInfo>();
    [SerializeField]
    public List<TangLiInfo> tangLiInIceCreamInfo06 = new List<TangLiInfo>();

    /// <summary>
    /// Only three inserted-item lists exist, numbered 01 to 03, against six topping lists above.
    /// </summary>
    [SerializeField]
    public List<InsertInIceCream> InsertedIn01 = new List<InsertInIceCream>();
    [SerializeField]
    public List<InsertInIceCream> InsertedIn02 = new List<InsertInIceCream>();
    [SerializeField]
    public List<InsertInIceCream> InsertedIn03 = new List<InsertInIceCream>();

    [SerializeField]
    public List<IceCreamColorInfo> iceCreamColorInfoList = new List<IceCreamColorInfo>();

    [SerializeField]
    public List<DrinkCupColorInfo> drinkCupColorInfoList = new List<DrinkCupColorInfo>();

}

[System.Serializable]
public class SceneModelInfo
{
    public string modelName;

    public string position;

    public string rotation;

    public string scale;

    public string materialName;
}


[System.Serializable]
public class PointInfo
{
    public string position;//瓶子位置

    public string rotation;//瓶子角度

    public int materialColorID;//瓶子纹理

}

[System.Serializable]
public class IceCreamInfo
{
    public float speed;

    public float radius;

    public string rotation;
}

[System.Serializable]
public class TangLiInfo
{
    public string tangLiName;

    public string position;

    public string rotation;

    public string scale;
}

[System.Serializable]
public class InsertInIceCream
{
    public string insertName;

    public string startPosition;

    public string endPosition;

    public string rotation;

    public string scale;

    public float flySpeed;

}

/// <summary>
/// Nothing here checks that startID is at most endID or that any ID falls in a range; the class
/// only holds the numbers.
/// </summary>
[System.Serializable]
public class DrinkCupColorInfo
{
    public int cupColorID;

    public int startID;

    public int endID;

    public int colorID;
}

[System.Serializable]
public class IceCreamColorInfo
{
    public int iceCreamID;

    public int startID;

    public int endID;

    public int materialColorID;
}
