/*
 * Holds the parent, position and scale used to place a spawned object.
 */
using UnityEngine;

public class UIViewParameter
{
	public Transform parent;

	public Vector3 position;

	public Vector3 scale;

	public UIViewParameter(Transform parent, Vector3 position, Vector3 scale)
	{
		this.parent = parent;
		this.position = position;
		this.scale = scale;
	}
}
