/*
 * Wraps Unity Resources loading: Load trims the path at its first dot, and LoadPrefab builds on it
 * to instantiate, parent, place and rename a copy. The generic LoadPrefab returns a component of
 * that copy. Lookup failures give null, logged except in Load.
 */
using UnityEngine;

public class ResourcesManage
{

    /// <summary>
    /// 统一用这个API
    /// </summary>
    public static T Load<T>(string key) where T : Object
    {
        // Only the part before the first dot is used, so "UI/Icon.png" loads "UI/Icon"; a dot
        // inside a folder name would cut the path there.
        string[] keys = key.Split(new char[] { '.' });
        string path = keys[0];
        T result = Resources.Load<T>(path);
        if (result != null)
        {
            return result;
        }
        return null;
    }

    public static GameObject LoadPrefab(string prefabPath, Transform parent, Vector3 localPosition, Vector3 rotation, Vector3 localScale)
    {
        GameObject go = Load<GameObject>(prefabPath);
        if (go == null)
        {
            Debug.Log("资源加载失败，没有找到对应资源:" + prefabPath);
            return null;
        }

        // Instantiating gives a scene copy, so the loaded asset itself is never changed.
        go = GameObject.Instantiate(go);
        // Passing false keeps the local values set below relative to the new parent instead of
        // preserving world placement.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        go.transform.localScale = localScale;
        go.transform.localRotation = Quaternion.Euler(rotation);

        string[] pathSegments = prefabPath.Split(new char[] { '/' });
        // The copy is named after the last path segment, so "UI/Panels/Shop" becomes "Shop".
        go.name = pathSegments[pathSegments.Length - 1];
        return go;
    }

    public static T LoadPrefab<T>(string prefabPath, Transform parent, Vector3 localPosition, Vector3 rotation, Vector3 localScale) where T : Object
    {
        GameObject go = LoadPrefab(prefabPath, parent, localPosition, rotation, localScale);
        return go == null ? null : go.GetComponent<T>();
    }

    //同步加载Audio
    public static AudioClip LoadAudioClip(string prefabPath)
    {
        return Resources.Load<AudioClip>(prefabPath);
    }
    //目前只用于读取文本
    public static string LoadText(string prefabPath)
    {
        TextAsset textAsset = Resources.Load<TextAsset>(prefabPath);
        if (textAsset == null)
        {
            Debug.Log("not find! :" + prefabPath);
            return null;
        }
        return textAsset.text;
    }

    public static Sprite LoadSprite(string spritePath)
    {
        Sprite result = Load<Sprite>(spritePath);
        if (result == null)
        {
            Debug.Log("not found sprite:" + spritePath);
        }
        return result;
    }
}
