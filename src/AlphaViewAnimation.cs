/*
 * Derives from ViewAnimation and holds a private Graphic array; its Start is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaViewAnimation : ViewAnimation
{
	private Graphic[] graphicList;

	private void Start()
	{
	}
}
