/*
 * On Start, tweens this object's scale from startVector3 to endVector3 over moveInTime or
 * moveOutTime, and registers the tween through InitEvent.
 */
using DG.Tweening;
using UnityEngine;

public class ScaleViewAnimation : ViewAnimation
{
	private void Start()
	{
		base.transform.localScale = this.startVector3;
		if (this.m_isMoveIn)
		{
			base.InitEvent(base.transform.DOScale(this.endVector3, this.moveInTime));
		}
		else
		{
			base.InitEvent(base.transform.DOScale(this.endVector3, this.moveOutTime));
		}
	}
}
