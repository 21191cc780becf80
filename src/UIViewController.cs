/*
 * Maps prefab paths to placement: the main page goes under the scene root, and any other path gets
 * a new parameter under the UI container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIViewController
{
	/// <summary>
	/// Built when the type is initialised, so SceneConstant.SceneRoot must exist by then.
	/// </summary>
	public static readonly Dictionary<string, UIViewParameter> Dic_uiParameters = new Dictionary<string, UIViewParameter>
	{
		{
			"Prefab/UI/MainPage",
			new UIViewParameter(SceneConstant.SceneRoot.transform, Vector3.zero, Vector3.one)
		}
	};

	public static UIViewParameter GetUIParameterByNamePath(string prefabName)
	{
		if (UIViewController.Dic_uiParameters.Count <= 0)
		{
			return new UIViewParameter(SceneConstant.UIContainer.transform, Vector3.zero, Vector3.one);
		}
		if (UIViewController.Dic_uiParameters.ContainsKey(prefabName))
		{
			return UIViewController.Dic_uiParameters[prefabName];
		}
		return new UIViewParameter(SceneConstant.UIContainer.transform, Vector3.zero, Vector3.one);
	}
}
