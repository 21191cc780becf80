/*
 * Holds scene-wide references as statics so any code can reach them without lookups.
 */
using UnityEngine;

public class SceneConstant
{
    /// <summary>
    /// Every field starts unassigned, so readers must check for null until something sets it.
    /// </summary>
    public static GameCoroutine Coroutine = null;

    public static GameObject SceneRoot = null;
    public static GameObject UIContainer = null;
    public static GameObject EffectContainer = null;

    public static Camera MainCamera;
    public static Camera SceneCamera;
    public static GameObject SceneLight = null;

    public static LoadingPage changeLoading = null;
    public static LoadingPage LoadingPage=null;
    
}
