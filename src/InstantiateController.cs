/*
 * Creates UI objects by spawning them from the shared prefab pool and placing them under a parent
 * with a given position and scale. InstantiateGameView looks up the placement for a path in
 * UIViewController, spawns through PrefabController and returns the requested component. A null
 * parameter or a missing prefab gives null.
 */
using System;
using UnityEngine;

public class InstantiateController : AbsSingleBase<InstantiateController>
{
	public T InstantiateGameView<T>(string path, bool limitFIFO = false) where T : MonoBehaviour
	{
		UIViewParameter uiParameter = UIViewController.GetUIParameterByNamePath(path);
		GameObject gameObject = this.InstantiateGameObject(path, uiParameter, limitFIFO);
		if (gameObject == null)
		{
			return null;
		}
		return gameObject.GetComponent<T>();
	}

	public GameObject InstantiateGameObject(string path, Vector3 position, Vector3 scale, Transform parent, bool limitFIFO = false)
	{
		UIViewParameter uiParameter = new UIViewParameter(parent, position, scale);
		return this.InstantiateGameObject(path, uiParameter, limitFIFO);
	}

	public GameObject InstantiateGameObject(string path, UIViewParameter uiParameter, bool limitFIFO = false)
	{
		if (uiParameter == null)
		{
			Debug.LogError("Prefab Parameter Error!");
			return null;
		}
		Transform prefab = PrefabController.GetInstance().GetPrefab(path, limitFIFO);
		if (prefab == null)
		{
			Debug.Log("InstantiateGameObject:" + path);
			return null;
		}
		// The object takes the last path segment as its name, e.g. "Prefab/UI/MainPage" gives
		// "MainPage", the name ViewController looks for.
		prefab.name = this.GetName(path);
		RectTransform rectTransform = prefab.GetComponent<RectTransform>();
		if (rectTransform != null)
		{
			// The size is saved and restored around SetParent so reparenting keeps it.
			Vector2 sizeDelta = rectTransform.sizeDelta;
			rectTransform.SetParent(uiParameter.parent, false);
			rectTransform.sizeDelta = sizeDelta;
			rectTransform.localScale = uiParameter.scale;
			// UI elements take the position as anchoredPosition; plain transforms take it as
			// localPosition.
			rectTransform.anchoredPosition = uiParameter.position;
		}
		else
		{
			prefab.SetParent(uiParameter.parent, false);
			prefab.localPosition = uiParameter.position;
			prefab.localScale = uiParameter.scale;
		}
		return prefab.gameObject;
	}

	private string GetName(string path)
	{
		string[] pathSegments = path.Split(new char[]
		{
			'/'
		});
		return pathSegments[pathSegments.Length - 1];
	}

	private EStretch Stretch(RectTransform transform)
	{
		// Anchors both at (0.5, 0.5) give AlignCenter, and (0,0) to (1,1) gives FullParent; any
		// other layout also falls back to AlignCenter.
		if (transform.anchorMax == transform.anchorMin && transform.anchorMax == new Vector2(0.5f, 0.5f))
		{
			return EStretch.AlignCenter;
		}
		if (transform.anchorMax == Vector2.one && transform.anchorMin == Vector2.zero)
		{
			return EStretch.FullParent;
		}
		return EStretch.AlignCenter;
	}
}
