using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 该脚本用于销毁单例类
/// </summary>
public static class SingleClassManager
{
    static List<ISingleClass> listObject = new List<ISingleClass>();

    public static void AddSingleClass(ISingleClass singleClass)
    {
        listObject.Add(singleClass);
    }
    public static void RemoveSingleClass(ISingleClass singleClass)
    {
        listObject.Remove(singleClass);
    }

    public static void DestroyAll()
    {
        while(listObject.Count>0)
        {
            // This ends only if each Destroy() removes its entry through RemoveSingleClass.
            listObject[0].Destroy();
        }
    }


}
