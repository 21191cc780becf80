/*
 * Tracks live single-instance objects so they can all be torn down together.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 该脚本用于销毁单例类
/// </summary>
public static class SingleClassManager
{
    static List<ISingleClass> singleClasses = new List<ISingleClass>();

    public static void AddSingleClass(ISingleClass singleClass)
    {
        singleClasses.Add(singleClass);
    }
    public static void RemoveSingleClass(ISingleClass singleClass)
    {
        singleClasses.Remove(singleClass);
    }

    public static void DestroyAll()
    {
        // The loop ends only when the list empties, so each Destroy must remove its own entry,
        // such as through RemoveSingleClass.
        while(singleClasses.Count>0)
        {
            singleClasses[0].Destroy();
        }
    }


}
